#!/bin/sh
# Builds everything (program, stand-ins, tests) and runs all tests under Xvfb and Mono.
set -e
cd "$(dirname "$0")"
dotnet build D01.slnx
export MONO_IOMAP=all LD_PRELOAD="$PWD/src/bin/Debug/net48/libptyioctl.so"
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test D01.slnx --no-build "$@"
