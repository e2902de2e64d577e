#!/bin/bash
# Builds the example host and runs it as the README says, one check a job of Instala.
cd "$(dirname "$0")/.." && dotnet build example -o bin -v q -nologo || exit 1
pass=0 fail=0 log=bin/INSTALAR_SQL.log
check() { if "${@:2}"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAILED: $1"; fi; }

rm -f $log; timeout 60 mono bin/Example.exe /SQL=1
check "SQL=1 starts INSTALAR_SQL.EXE /SQL=1" timeout 10 sh -c "until grep -qx /SQL=1 $log 2>/dev/null; do sleep 0.2; done"

rm -f $log; timeout 60 mono bin/Example.exe; sleep 2
check "no SQL parameter starts nothing" test ! -e $log

rm bin/INSTALAR_SQL.EXE
check "a failed start shows the message box and the install completes" timeout 60 xvfb-run -a sh -c \
  'mono bin/Example.exe /SQL=1 & timeout 30 xdotool search --sync --name "^OK$" windowfocus --sync key Return && wait $!'

echo "$pass passed, $fail failed"; [ $fail = 0 ]
