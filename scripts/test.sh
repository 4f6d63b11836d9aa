#!/bin/bash
# Installs what is missing, builds everything and runs the tests (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-complete xvfb mariadb-server fonts-nanum socat; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
bash 001_ralroLin/db/setup.sh
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
fi
dotnet build tests/Tests.csproj -nologo -v q
export MONO_IOMAP=all http_proxy=http://127.0.0.1:9
cd bin/Tests
rc=0
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Tests.dll -noshadow -xml result.xml "$@" || rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse("result.xml").getroot().find("assembly")
print(f"Tests: {int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
