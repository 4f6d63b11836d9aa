#!/bin/bash
# Installs what is missing, builds everything and runs the tests (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-complete xvfb mariadb-server fonts-nanum socat cups printer-driver-cups-pdf xdotool openbox; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
bash ralroLin/db/setup.sh
mysql -u root < stubs/UpdateServer/setup.sql
# a printer for the print jobs: CUPS with a PDF queue
service cups start >/dev/null 2>&1 || true
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1920x1080x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
    openbox >/dev/null 2>&1 &   # a window manager, which maximizes the main window
fi
dotnet build tests/Tests.csproj -nologo -v q
export MONO_IOMAP=all http_proxy=http://127.0.0.1:9
cd bin/Tests
rc=0
run="mono $HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Tests.dll -noshadow"
# the updater reads its entry assembly, which only a run without xunit's app domain has
$run -noclass AutoUpdateTests -xml result1.xml "$@" || rc=$?
$run -noappdomain -class AutoUpdateTests -xml result2.xml "$@" || rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
n = {"passed": 0, "failed": 0, "skipped": 0}
for f in ("result1.xml", "result2.xml"):
    for a in E.parse(f).getroot().iter("assembly"):
        for k in n: n[k] += int(a.get(k, 0))
        n["failed"] += int(a.get("errors", 0))
print(f"Tests: {n['passed']} passed, {n['failed']} failed, {n['skipped']} skipped")
PY
exit $rc
