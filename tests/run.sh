#!/bin/bash
# Builds the program and the tests and runs them under Mono (xunit.console), under Xvfb when
# there is no $DISPLAY. The tests start the stand-in meters they need (stubs/meters.sh) and this
# script stops them at the end. Prints "N passed, N failed"; exits non-zero on any failure.
#   tests/run.sh [xunit.console options, e.g. -class Final_DMM.Tests.NoGo_SettingsTests]
cd "$(dirname "$0")/.."
dotnet build tests/Final_DMM.Tests.csproj -nologo -v q -clp:NoSummary || exit 1
stubs/meters.sh build || exit 1
export MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyioctl/ptyioctl.so LANG=en_US.UTF-8
out=tests/bin/Debug/net48
run=(mono "$out/runner/xunit.console.exe" "$out/Final_DMM.Tests.dll" -noshadow -xml "$out/results.xml" "$@")
if [ -z "$DISPLAY" ]; then run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"); fi
timeout 3000 "${run[@]}" | tee "$out/console.txt"
status=${PIPESTATUS[0]}
stubs/meters.sh stop
python3 - "$out/results.xml" <<'PY' || status=1
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    passed, failed = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
exit $status
