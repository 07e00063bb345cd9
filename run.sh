#!/bin/bash
# Starts Final_DMM under Mono: first $METERS stand-in meters (default 2, on /dev/ttyUSB0, ...;
# see stubs/meters.sh, METER1=... etc. choose what each one measures), then the program (built
# first where it is missing or older than its sources), with MONO_IOMAP=all and the pty shim
# preloaded, under Xvfb when there is no $DISPLAY. The meters stop when the program exits.
#
#   ./run.sh                 METERS=1 ./run.sh           METER1="50 10 4700 3 4000 5000" ./run.sh
set -e
cd "$(dirname "$0")"
exe=src/bin/Debug/net48/Final_DMM.exe

stubs/meters.sh start "${METERS:-2}"
trap 'stubs/meters.sh stop' EXIT

if [ ! -f "$exe" ] || [ -n "$(find src stubs/Charting -type f -newer "$exe" \
        -not -path '*/bin/*' -not -path '*/obj/*' 2>/dev/null | head -n 1)" ]; then
    dotnet build src/Final_DMM.csproj -nologo -v q
fi

run=(env LANG=en_US.UTF-8 MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyioctl/ptyioctl.so" mono "$exe" "$@")
status=0
if [ -z "$DISPLAY" ]; then
    xvfb-run -a "${run[@]}" || status=$?
else
    "${run[@]}" || status=$?
fi
exit $status
