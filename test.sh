#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/StandIn -v q -nologo
dotnet build tests/SolriRa.Tests -v q -nologo
out=tests/SolriRa.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" \
    mono "$out/xunit.console.exe" "$out/SolriRa.Tests.dll" -noappdomain -parallel none
