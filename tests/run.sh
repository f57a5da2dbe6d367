#!/usr/bin/env bash
# The test command: builds everything (installing what is missing), then runs every test under
# Xvfb, with a throwaway HOME that holds the https stand-in's certificate and trusts its CA.
set -eu
cd "$(dirname "$0")/.."
bash build.sh
export XAUTHORITY=${XAUTHORITY:-$HOME/.Xauthority}
home=$(mktemp -d)
bash stubs/cie-server/certs.sh "$home" 8443
export HOME=$home TMPDIR=$home MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled CIE_SERVER=$PWD/stubs/cie-server/bin/Debug/net48/cie-server.exe
export LD_PRELOAD=$PWD/stubs/serial-line/modem-ioctl.so
# Stand-ins and serial lines that a crashed test left running are stopped with the run.
trap 'pkill -f "$CIE_SERVER|$home" || true; rm -rf "$home"' EXIT
cd tests/bin/Debug/net48
cp ../../../../src/App.config DeviceClient.Tests.exe.config
if [ -n "${DISPLAY:-}" ]; then
    mono DeviceClient.Tests.exe -noColor "$@"
else
    xvfb-run -a mono DeviceClient.Tests.exe -noColor "$@"
fi
