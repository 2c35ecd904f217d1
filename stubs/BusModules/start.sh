#!/bin/sh
# Starts the bus-module stand-in: builds obj/tiocm.so (the LD_PRELOAD library the program needs to open
# a pseudo-terminal with Mono's SerialPort), then serves the modules on the COM name given (default COM5),
# linked in the current folder. Run the program from that folder with
#   LD_PRELOAD=<this folder>/obj/tiocm.so mono EvvaRio.exe     and COM port 5 in the options.
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/obj"
[ "$here/obj/tiocm.so" -nt "$here/tiocm.c" ] || gcc -shared -fPIC -O2 -o "$here/obj/tiocm.so" "$here/tiocm.c" -ldl || exit 1
exec python3 "$here/bus_modules.py" "${1:-COM5}"
