#!/usr/bin/env bash
# The test command: builds everything (installing what is missing), then runs every test under
# Xvfb, with a throwaway HOME that holds the https stand-in's certificate and trusts its CA.
set -eu
cd "$(dirname "$0")/.."
. ./environment.sh
export TMPDIR=$home CIE_SERVER=$server
# Stand-ins and serial lines that a crashed test left running are stopped with the run.
trap 'pkill -f "$CIE_SERVER|$home" || true; rm -rf "$home"' EXIT
cd tests/bin/Debug/net48
cp ../../../../src/App.config DeviceClient.Tests.exe.config
onDisplay DeviceClient.Tests.exe -noColor "$@"
