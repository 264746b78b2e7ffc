#!/usr/bin/env bash
# Builds, starts the server stand-in on 127.0.0.1, runs the client, stops the server at its end.
source "$(dirname "$0")/setup.sh"
trap stop_server EXIT
start_server
in_display mono bin/Debug/net48/MockExamClient.exe
