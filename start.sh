#!/usr/bin/env bash
# Builds and starts the tool; with no screen, under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/assistant_tool_v2.csproj
run=""
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
$run mono src/bin/Debug/net48/assistant_tool_v2.exe
