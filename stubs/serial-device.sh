#!/usr/bin/env bash
# Stand-in for the device on the serial port: a null-modem pair of pseudo-terminals. The program
# opens /tmp/ttyV0; whatever is written to /tmp/ttyV1 is what the device sends, and what the
# program sends can be read there. Also builds stubs/ptyshim.so (see ptyshim.c), which the program
# needs in LD_PRELOAD to open a pty as a serial port under Mono.
set -euo pipefail
cd "$(dirname "$0")"
[ -f ptyshim.so ] || gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
# A link left by a socat that has ended may point at another program's terminal: look for the socat.
if ! grep -qs 'PTY,link=/tmp/ttyV[0]' /proc/[0-9]*/cmdline; then
    rm -f /tmp/ttyV0 /tmp/ttyV1
    setsid socat PTY,link=/tmp/ttyV0,raw,echo=0 PTY,link=/tmp/ttyV1,raw,echo=0 </dev/null >/dev/null 2>&1 &
    for _ in $(seq 50); do
        [ -e /tmp/ttyV0 ] && [ -e /tmp/ttyV1 ] && break
        sleep 0.1
    done
fi
