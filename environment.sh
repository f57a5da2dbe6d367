# Sourced by start.sh and tests/run.sh from the repository's folder: builds (installing what is
# missing), makes a throwaway HOME that holds the https stand-in's certificate and trusts its CA,
# and sets the environment Mono runs the program in. onDisplay runs mono under Xvfb when no
# DISPLAY is set.
bash build.sh
export XAUTHORITY=${XAUTHORITY:-$HOME/.Xauthority}
home=$(mktemp -d)
bash stubs/cie-server/certs.sh "$home" 8443
export HOME=$home MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled LD_PRELOAD=$PWD/stubs/serial-line/modem-ioctl.so
server=$PWD/stubs/cie-server/bin/Debug/net48/cie-server.exe

onDisplay()
{
    if [ -n "${DISPLAY:-}" ]; then
        mono "$@"
    else
        xvfb-run -a mono "$@"
    fi
}
