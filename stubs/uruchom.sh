#!/usr/bin/env bash
# Starts BELRATOR with the ALROLIO reader stand-in (stubs/czytnik_alrolio.py, not the real reader)
# plugged in as /dev/ttyUSB0. Arguments go to the stand-in, e.g. --pojemnosc 800 --pamiec 111,222;
# stopping the program unplugs the stand-in.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/modemlines.so stubs/modemlines.c -ldl
dotnet build src -v quiet -nologo
python3 stubs/czytnik_alrolio.py --port /dev/ttyUSB0 "$@" &
czytnik=$!
trap 'kill $czytnik' EXIT
LD_PRELOAD=$PWD/stubs/modemlines.so mono src/bin/Debug/net48/BELRATOR.exe
