// Example host: does the setup's part for the Instala installer class and no more.
using System.Collections;
using System.Configuration.Install;

class Program
{
    static void Main(string[] args)
    {
        var instala = new Instala.Instala();
        instala.Context = new InstallContext();
        foreach (string arg in args)
        {
            // The setup passes /NAME=value, as in /SQL=[SQL].
            string[] pair = arg.TrimStart('/').Split(new[] { '=' }, 2);
            instala.Context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : "";
        }
        instala.Install(new Hashtable());
    }
}
