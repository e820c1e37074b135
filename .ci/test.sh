#!/usr/bin/env bash
# Builds everything and runs the tests under Mono with the xunit console runner; prints the
# runner's summary and a last line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build 001_CALDARIO/src/CALDARIO.csproj -nologo -v q || exit 1
dotnet build tests/CALDARIO.Tests -nologo -v q || exit 1
dotnet build 002_ValdeRex/example/Example.csproj -nologo -v q || exit 1
dotnet build tests/ValdeRex.Tests -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
mono "$runner" tests/CALDARIO.Tests/bin/Debug/net48/CALDARIO.Tests.dll -noshadow -xml "$out.site.xml"
# the desktop dialog's test needs an X display: a private Xvfb, waited for until it answers
n=90; while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
Xvfb :$n -nolisten tcp > /dev/null 2>&1 & xvfb=$!
for i in $(seq 100); do [ -e /tmp/.X11-unix/X$n ] && break; sleep 0.1; done
DISPLAY=:$n mono "$runner" tests/ValdeRex.Tests/bin/Debug/net48/ValdeRex.Tests.dll -noshadow -xml "$out.dialog.xml"
kill $xvfb
python3 - "$out.site.xml" "$out.dialog.xml" <<'PY'
import os, sys, xml.etree.ElementTree as ET
t = p = f = 0
for x in sys.argv[1:]:
    if not os.path.exists(x):
        f += 1
        continue
    for a in ET.parse(x).getroot().iter('assembly'):
        t += int(a.get('total')); p += int(a.get('passed')); f += int(a.get('failed')) + int(a.get('errors', 0))
print(f"{p} passed, {f} failed")
sys.exit(1 if f or t == 0 else 0)
PY
