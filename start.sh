#!/usr/bin/env bash
# Builds and starts the stand-in (stubs/StandIn) on 127.0.0.1, then the program with its server
# settings pointing there (under Xvfb when no display is set). An optional argument N selects
# Profile_N. STANDIN_PORT changes the port (5080).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/StandIn -v q -nologo
dotnet build src/SolriRa.csproj -v q -nologo

port=${STANDIN_PORT:-5080}
url=http://127.0.0.1:$port
(cd stubs/StandIn/bin/Debug/net10.0 && exec dotnet StandIn.dll --urls "$url") &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 0.2; done

export KIWOOM_API_URL=$url KIWOOM_WS_URL=ws://127.0.0.1:$port/api/websocket
export SOLRIRA_SERVER_URL=$url SOLRIRA_SIGNAL_URL=ws://127.0.0.1:$port/relay TELEGRAM_URL=$url/bot
export MONO_IOMAP=all
run=(mono src/bin/Debug/net48/SolriRa.exe "$@")
if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}"
else
    "${run[@]}"
fi
