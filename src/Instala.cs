using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Instala
{
    [RunInstaller(true)]
    public class Instala : Installer
    {
        private IContainer components = null;

        string StrPath;

        public Instala()
        {
            InitializeComponent();
        }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            string ruta = string.Empty;
           
           
            try
            {
                base.Install(stateSaver);

                Process proceso = new Process();
                StrPath = Assembly.GetExecutingAssembly().Location;
                // Replace is case-sensitive and swaps every match in the full path, so this relies
                // on this assembly's file name; C:\App\Instala.dll becomes
                // C:\App\INSTALAR_SQL.EXE.
                ruta = StrPath.Replace("Instala.dll", "INSTALAR_SQL.EXE");
                proceso.StartInfo.FileName = ruta;
               
               
                
                // Launches only when the SQL parameter is exactly "1"; a missing parameter skips
                // it.
                if (Context.Parameters["SQL"] == "1")
                {
                    proceso.StartInfo.Arguments += " /SQL=1";
                    // Does not wait for the program to exit.
                    proceso.Start();
                }

                proceso.Dispose();


               
            }
            catch (Exception ex)
            {
                // Not rethrown, so the install still completes; ruta is empty if the failure came
                // before the path was built.
                MessageBox.Show(ex.Message + ": " + ruta);
            }
        }

        private void Instala_AfterInstall(object sender, InstallEventArgs e)
        {
            StrPath = Assembly.GetExecutingAssembly().Location;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AfterInstall += new InstallEventHandler(this.Instala_AfterInstall);
        }
    }
}
