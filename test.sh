#!/usr/bin/env bash
# Builds the program, the stand-in and the tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/StandIn -v q -nologo
dotnet build tests/SolriRa.Tests -v q -nologo
out=tests/SolriRa.Tests/bin/Debug/net48
log=$(mktemp)
run() {
    MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" \
        timeout -k 10 1200 mono "$out/xunit.console.exe" "$out/SolriRa.Tests.dll" -noappdomain -parallel none | tee "$log"
}
status=0
run || status=$?
# Now and then libgdiplus aborts the runner under Mono before its summary: the tests run once more.
if ! grep -q "Total:" "$log"; then status=0; run || status=$?; fi
# The runner's summary as a plain closing line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "$log" | tail -1 |
    { read -r total errors failed && echo "$((total - errors - failed)) passed, $((errors + failed)) failed"; } || true
rm -f "$log"
exit $status
