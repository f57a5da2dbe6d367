#!/usr/bin/env bash
# The start command: builds (installing what is missing), starts the server stand-in over http
# on 8080 and over https on 8443, then the program against it, under Xvfb when no DISPLAY is set.
set -eu
cd "$(dirname "$0")"
. ./environment.sh
mono $server http://localhost:8080/mbtcie/ &
mono $server https://localhost:8443/mbtcie/ &
trap 'kill $(jobs -p) 2>/dev/null || true; rm -rf "$home"' EXIT
cd src/bin/Debug/net48
onDisplay DeviceClient.exe
