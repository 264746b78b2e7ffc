#!/usr/bin/env bash
# Installs, builds, starts the server stand-in, runs every test, stops the server.
source "$(dirname "$0")/setup.sh"
trap stop_server EXIT
start_server

results="${TMPDIR:-/tmp}/mockexam-tests.xml"
rm -f "$results"
status=0
# The runner runs from the tests' folder, so Application.StartupPath holds the client's Resources as it does for the program.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* tests/bin/Debug/net48/
in_display mono tests/bin/Debug/net48/xunit.console.exe \
    tests/bin/Debug/net48/MockExamClient.Tests.dll -xml "$results" -noshadow -parallel none || status=$?
[ -f "$results" ] || { echo "tests: the runner ended without results"; exit 1; }
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print("tests: %s passed, %s failed, %s skipped" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0)), a.get('skipped')))
PY
exit $status
