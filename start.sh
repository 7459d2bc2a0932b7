#!/bin/sh
# Starts the stand-in module (model and address, default D01A at 1) on a pseudo-terminal linked as
# COM1 in the program's folder, then the program under Mono; stops the module when it exits.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
model="${1:-D01A}"
addr="${2:-1}"
dotnet build "$root/D01.slnx" -v q -nologo
cd "$root/src/bin/Debug/net48"
rm -f COM1
socat PTY,link=COM1,raw,echo=0 "EXEC:mono $root/stubs/Module/bin/Debug/net48/D01Module.exe $model $addr" &
module=$!
trap 'kill $module 2>/dev/null' EXIT
while [ ! -e COM1 ]; do sleep 0.1; done
MONO_IOMAP=all LD_PRELOAD="$PWD/libptyioctl.so" mono D01校准测试.exe
