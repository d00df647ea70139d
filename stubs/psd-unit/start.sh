#!/usr/bin/env bash
# Starts the programmer against the 12-62 PSD unit stand-in (no machine here has the unit): builds
# the stand-in and its pseudo-terminal helper, puts the stand-in behind /dev/ttyUSB9 with socat, and
# runs the program under Mono, under xvfb-run when there is no display.
# PSD_SN and PSD_SYSTEM_SETTINGS, when set, give the stand-in another serial string or system
# settings, e.g. PSD_SN="PSD 12-62 V2.10" for an old unit.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/bin"
port=/dev/ttyUSB9
"$here/build.sh"
dotnet build "$here/../../src/Galritro.csproj" -nologo -v q

socat PTY,link=$port,raw,echo=0 EXEC:"mono $out/psd-unit.exe $here/factory.txt" &
unit=$!
trap 'kill $unit 2>/dev/null' EXIT
while [ ! -e $port ]; do sleep 0.1; done

exe="$here/../../src/bin/Debug/net48/Galritro.exe"
export MONO_IOMAP=all LD_PRELOAD="$out/ptyioctl.so"
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe"; fi
