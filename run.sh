#!/usr/bin/env bash
# Builds the program, the SQL Server stand-in (stubs/SqlServer) and the tests, then
#   ./run.sh test    runs every test against the stand-in on an empty temporary data folder
#   ./run.sh         starts the stand-in on the kept data folder data/, then the program
# Xvfb is started where there is no DISPLAY; the stand-in and Xvfb are stopped at the end.
set -e
cd "$(dirname "$0")"
mode=${1:-start}
dotnet build stubs/SqlServer -nologo -v q
dotnet build tests -nologo -v q
if [ "$mode" = test ]; then data=$(mktemp -d); else data=$PWD/data; mkdir -p "$data"; fi
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "$data" src/solutions.sql stubs/SqlServer/storedb.sql > "$data/server.log" 2>&1 &
pids=$!
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:97
    Xvfb $DISPLAY -screen 0 1280x1024x24 > /dev/null 2>&1 &
    pids="$pids $!"
fi
trap 'kill $pids 2> /dev/null' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2> /dev/null && break; sleep 0.2; done
export MONO_IOMAP=all
if [ "$mode" = test ]; then
    set +e
    packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
    mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/solutions.Tests.dll -parallel none | tee "$data/tests.log"
    rc=${PIPESTATUS[0]}
    sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$data/tests.log" |
        { read t e f s && echo "$((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; }
    exit $rc
fi
# The web shop's setting: C:/solutionesDRCnn.xml is the folder "C:" in this folder under MONO_IOMAP=all.
mkdir -p C:
echo '<ConnectionWebSite>Data Source=127.0.0.1,1433;Initial Catalog=storedb;User ID=sa;Password=sa</ConnectionWebSite>' > C:/solutionesDRCnn.xml
mono src/bin/Debug/net48/solutions.exe
