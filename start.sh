#!/bin/sh
# Builds ZendeDor and the stand-ins, starts the stand-ins (stubs/start.sh) and then the program
# under mono (in Xvfb where there is no display); the stand-ins end with the program.
set -e
root=$(cd "$(dirname "$0")" && pwd)
cd "$root"
dotnet build -nologo -v q 002_ZendeDor/ZendeDor.csproj
dotnet build -nologo -v q stubs/FiscalDevice/FiscalDevice.csproj
dotnet build -nologo -v q stubs/SolrerexPOS/SolrerexPOS.csproj
stubs/start.sh "$@"
trap 'kill $(cat stubs/bin/stubs.pids) 2>/dev/null || true' EXIT
export LD_PRELOAD="$root/stubs/bin/libmodemctl.so" MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
	mono 002_ZendeDor/bin/Debug/net48/ZendeDor.exe
else
	xvfb-run -a mono 002_ZendeDor/bin/Debug/net48/ZendeDor.exe
fi
