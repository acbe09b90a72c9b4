#!/bin/sh
# Builds the modem-line shim (stubs/ptyshim) and runs the given command with it preloaded, so that
# Mono's SerialPort can open the pty pair standing for the serial cable.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
LD_PRELOAD="$PWD/stubs/ptyshim/ptyshim.so" exec "$@"
