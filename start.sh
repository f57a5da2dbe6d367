#!/usr/bin/env bash
# The start command: builds (installing what is missing), starts the server stand-in over http
# on 8080 and over https on 8443, then the program against it, under Xvfb when no DISPLAY is set.
set -eu
cd "$(dirname "$0")"
bash build.sh
export XAUTHORITY=${XAUTHORITY:-$HOME/.Xauthority}
home=$(mktemp -d)
bash stubs/cie-server/certs.sh "$home" 8443
export HOME=$home MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled LD_PRELOAD=$PWD/stubs/serial-line/modem-ioctl.so
server=stubs/cie-server/bin/Debug/net48/cie-server.exe
mono $server http://localhost:8080/mbtcie/ &
mono $server https://localhost:8443/mbtcie/ &
trap 'kill $(jobs -p) 2>/dev/null || true; rm -rf "$home"' EXIT
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    mono DeviceClient.exe
else
    xvfb-run -a mono DeviceClient.exe
fi
