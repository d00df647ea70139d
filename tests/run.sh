#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds the program and the unit stand-in, and runs
# every test under Xvfb.
set -e
cd "$(dirname "$0")/.."
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil xvfb xauth socat gcc"
if ! dpkg -s $packages >/dev/null 2>&1; then
  sudo=; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update
  $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
stubs/psd-unit/build.sh
export LD_PRELOAD="$PWD/stubs/psd-unit/bin/ptyioctl.so" MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests/Galritro.Tests
