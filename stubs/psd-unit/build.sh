#!/usr/bin/env bash
# Builds the 12-62 PSD unit stand-in and its pseudo-terminal helper into stubs/psd-unit/bin.
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/bin"
mcs -out:"$here/bin/psd-unit.exe" "$here/PsdUnit.cs"
gcc -shared -fPIC -o "$here/bin/ptyioctl.so" "$here/ptyioctl.c" -ldl
