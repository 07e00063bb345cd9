#!/bin/bash
# Starts and stops stand-in meters for Final_DMM (not part of the program): N copies of
# stubs/Meter (a stand-in for a DMM, see Meter/Program.cs) on /dev/ttyUSB0, /dev/ttyUSB1, ...,
# and builds the preload shim stubs/ptyioctl/ptyioctl.so that Mono needs to open them.
#
#   stubs/meters.sh start [N]   build what is missing or outdated, start N meters (default 2)
#   stubs/meters.sh stop        stop the meters started here and remove their links
#   stubs/meters.sh build       only build Meter.exe and ptyioctl.so
#
# Meter n runs with the arguments in $METERn (FUNCTION RANGE COUNT [STEP [LOW HIGH]] [sub=N]
# [flags=N] [b15=N], see Meter/Program.cs), else with one of these:
defaults=(
    "30 10 12345 37 10000 20000"    # V DC, 60 V range: 12.345 V rising
    "50 20 47000 -21 46000 48000"   # resistance, 60 kOhm range: 47.000 kOhm falling
    "100 0 15000 53 12000 18000"    # A DC, 6 A range: 1.5000 A rising
    "31 0 23456 -17 20000 26000"    # V AC+DC, 6 V range: 2.3456 V falling
)
# The programs that open the ports need LD_PRELOAD=<stubs>/ptyioctl/ptyioctl.so (run.sh sets it).
# One pid file per /dev, so that meters in separate mount namespaces keep apart;
# METERS_PIDFILE overrides it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe=$here/Meter/bin/Release/net48/Meter.exe
so=$here/ptyioctl/ptyioctl.so
pidfile=${METERS_PIDFILE:-/tmp/final_dmm_meters.$(stat -Lc %d_%i /dev).pids}

build() {
    if [ ! -f "$exe" ] || [ "$here/Meter/Program.cs" -nt "$exe" ] || [ "$here/Meter/Meter.csproj" -nt "$exe" ]; then
        dotnet build "$here/Meter/Meter.csproj" -c Release -nologo -v q -clp:NoSummary >&2
    fi
    if [ ! -f "$so" ] || [ "$here/ptyioctl/ptyioctl.c" -nt "$so" ]; then
        gcc -shared -fPIC -O2 -o "$so" "$here/ptyioctl/ptyioctl.c" -ldl
    fi
}

stop() {
    [ -f "$pidfile" ] || return 0
    while read -r pid link; do
        if grep -q Meter.exe "/proc/$pid/cmdline" 2>/dev/null &&
            [ "$(readlink "/proc/$pid/ns/mnt")" = "$(readlink /proc/self/ns/mnt)" ]; then
            kill "$pid" 2>/dev/null || true
            for _ in $(seq 50); do grep -q Meter.exe "/proc/$pid/cmdline" 2>/dev/null || break; sleep 0.1; done
        fi
        if [ -L "$link" ]; then rm -f "$link"; fi
    done < "$pidfile"
    rm -f "$pidfile" "${pidfile%.pids}".*.log
}

start() {
    local count=${1:-2} n link args log var pid
    build
    stop
    # One after the other, from the last: /dev (tmpfs) lists its newest entry first, and
    # SerialPort.GetPortNames() keeps that order, so the program then finds meter 1 first.
    for n in $(seq "$count" -1 1); do
        link=/dev/ttyUSB$((n - 1))
        if [ -e "$link" ] && [ ! -L "$link" ]; then
            echo "meters.sh: $link is a real device; not replaced" >&2
            stop
            return 1
        fi
        var=METER$n
        args=${!var:-${defaults[$(((n - 1) % ${#defaults[@]}))]}}
        log=${pidfile%.pids}.$n.log
        # shellcheck disable=SC2086
        nohup mono "$exe" "$link" $args > "$log" 2>&1 < /dev/null &
        pid=$!
        echo "$pid $link" >> "$pidfile"
        for _ in $(seq 600); do
            # The background shell may not yet have made the log or started mono.
            grep -q "^Meter on" "$log" 2>/dev/null && break
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.05
        done
        if ! grep -q "^Meter on" "$log"; then
            echo "meters.sh: the meter for $link did not start:" >&2
            cat "$log" >&2
            stop
            return 1
        fi
    done
    echo "meters.sh: $count meter(s) on $(cut -d' ' -f2 "$pidfile" | sort | tr '\n' ' ')" >&2
}

case "$1" in
    start) start "${2:-2}" ;;
    stop) stop ;;
    build) build ;;
    *) echo "usage: $0 start [N] | stop | build" >&2; exit 2 ;;
esac
