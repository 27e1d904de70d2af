#!/usr/bin/env bash
# Builds the tool, starts the logger unit's stand-in (stubs/device.py) with the options given, then
# the tool with the serial shim loaded; with no screen, under Xvfb. The stand-in ends with the tool.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/assistant_tool_v2.csproj
mkdir -p build
gcc -shared -fPIC -o build/ptyshim.so stubs/ptyshim.c -ldl
python3 stubs/device.py "$@" &
trap 'kill $! 2>/dev/null' EXIT
sleep 1
run=""
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
LD_PRELOAD="$PWD/build/ptyshim.so" $run mono src/bin/Debug/net48/assistant_tool_v2.exe
