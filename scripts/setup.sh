#!/usr/bin/env bash
# Sourced by test.sh and start.sh: installs what is missing, builds the client, the libraries,
# the server stand-in and the tests, and gives start_server / stop_server.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")/.."

missing=""
for package in mono-devel xvfb xauth libgdiplus libmp3lame0 imagemagick; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

export MONO_IOMAP=all
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build tests/Tests.csproj -nologo -v q
dotnet build stubs/Server/Server.csproj -nologo -v q

SERVER_PID=""
start_server() {
    Logging__LogLevel__Default=Warning dotnet stubs/Server/bin/Debug/net10.0/MockExamServer.dll > "${TMPDIR:-/tmp}/mockexam-server.log" 2>&1 &
    SERVER_PID=$!
    for _ in $(seq 1 60); do
        if (exec 3<>/dev/tcp/127.0.0.1/8095) 2>/dev/null; then return 0; fi
        sleep 0.5
    done
    echo "server stand-in did not start; its log:" >&2
    cat "${TMPDIR:-/tmp}/mockexam-server.log" >&2
    return 1
}
stop_server() {
    if [ -n "$SERVER_PID" ]; then kill "$SERVER_PID" 2>/dev/null || true; wait "$SERVER_PID" 2>/dev/null || true; fi
}
in_display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x800x24" "$@"; fi
}
