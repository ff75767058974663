#!/usr/bin/env bash
# Builds and starts the program (under Xvfb when no display is set). An optional argument N
# selects Profile_N.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/SolriRa.csproj -v q -nologo
run=(mono src/bin/Debug/net48/SolriRa.exe "$@")
if [ -z "${DISPLAY:-}" ]; then
    MONO_IOMAP=all exec xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}"
fi
MONO_IOMAP=all exec "${run[@]}"
