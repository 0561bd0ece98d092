#!/bin/sh
# Starts the stand-ins a run needs, in the background, all on 127.0.0.1:
#  - the fiscal register stand-in (FiscalDevice.exe): LAN port 8200, serial line /dev/ttyUSB0
#    (a pseudo-terminal link), and the OFD 7777, OISM 7778 and OKP 7779 servers;
#    arguments given to this script go to it (e.g. --lan 8201 --tty 1);
#  - the SolrerexPOS stand-in (next to ZendeDor.exe), when SolrerexPOS.cfg exists.
# It builds nothing but the modem-control library (LD_PRELOAD, for Mono's SerialPort on a
# pseudo-terminal) when that is missing; the .NET stand-ins are built beforehand with
#   dotnet build stubs/FiscalDevice/FiscalDevice.csproj && dotnet build stubs/SolrerexPOS/SolrerexPOS.csproj
# The process ids go to stubs/bin/stubs.pids (stop: kill $(cat stubs/bin/stubs.pids)), the
# logs to stubs/bin/*.log. The program itself is started by the caller with the same
#   LD_PRELOAD=<repo>/stubs/bin/libmodemctl.so MONO_IOMAP=all
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
conf=${CONFIGURATION:-Debug}
mkdir -p "$here/bin"
lib="$here/bin/libmodemctl.so"
[ -f "$lib" ] || gcc -shared -fPIC -O2 -o "$lib" "$here/modemctl.c" -ldl
export LD_PRELOAD="$lib"
export MONO_IOMAP=all
pids="$here/bin/stubs.pids"

mono "$here/FiscalDevice/bin/$conf/net48/FiscalDevice.exe" "$@" > "$here/bin/register.log" 2>&1 &
echo $! > "$pids"
# ready once the listeners and the tty link are up
i=0
until grep -q "register ready" "$here/bin/register.log"; do
	i=$((i + 1))
	if [ $i -gt 200 ] || ! kill -0 "$(cat "$pids")" 2>/dev/null; then
		cat "$here/bin/register.log" >&2
		exit 1
	fi
	sleep 0.1
done

data=/usr/share/.solrerex.id.data
mkdir -p "$data"
[ -f "$data/ZendeDor.xml" ] || cp "$here/ZendeDor.xml" "$data/ZendeDor.xml"
cfg=$data/SolrerexPOS.cfg
pos="$root/002_ZendeDor/bin/$conf/net48/SolrerexPOS.exe"
if [ -f "$cfg" ] && [ -f "$pos" ]; then
	mono "$pos" > "$here/bin/solrerexpos.log" 2>&1 &
	echo $! >> "$pids"
fi
cat "$pids"
