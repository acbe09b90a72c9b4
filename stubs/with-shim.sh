#!/bin/sh
# Builds the modem-line shim (stubs/ptyshim) and runs the given command with it preloaded, so that
# Mono's SerialPort can open the pty pair standing for the serial cable; builds the shell32
# stand-in (stubs/shell32) too and puts it where Mono's DllImport finds it.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
gcc -shared -fPIC -o stubs/shell32/libshell32.so stubs/shell32/shell32.c
export LD_LIBRARY_PATH="$PWD/stubs/shell32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
LD_PRELOAD="$PWD/stubs/ptyshim/ptyshim.so" exec "$@"
