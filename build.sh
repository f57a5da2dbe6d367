#!/usr/bin/env bash
# Installs what is missing (Debian's mono-complete, socat, xvfb, gcc), then builds the program,
# the stand-ins in stubs/ and the tests.
set -eu
cd "$(dirname "$0")"
missing=""
command -v mono >/dev/null || missing="$missing mono-complete"
command -v socat >/dev/null || missing="$missing socat"
command -v xvfb-run >/dev/null || missing="$missing xvfb xauth"
command -v gcc >/dev/null || missing="$missing gcc"
command -v openssl >/dev/null || missing="$missing openssl"
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
dotnet build -nologo -v q tests/DeviceClient.Tests.csproj
dotnet build -nologo -v q stubs/cie-server/cie-server.csproj
gcc -shared -fPIC -o stubs/serial-line/modem-ioctl.so stubs/serial-line/modem-ioctl.c -ldl
