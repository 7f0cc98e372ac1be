#!/usr/bin/env bash
# Starts the launcher with its stand-ins: builds it, lays out the game folder game/ (ignored by git) with the
# build output and the game and regedit stand-ins, serves stubs/ as the realm's web server on a free loopback
# port, and runs the launcher in the game folder with http_proxy pointing at that server. Needs a display.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
game="$top/game"
dotnet build "$top/src" --nologo -v q -clp:ErrorsOnly
mkdir -p "$game"
cp -r "$top/src/bin/Debug/net48/." "$top/stubs/Diablo II.exe" "$top/stubs/regedit.exe" "$game/"
rm -f "$game/server_port.txt"
python3 "$top/stubs/update_server.py" "$top/stubs" > "$game/server_port.txt" 2> "$game/server_log.txt" &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
while [ ! -s "$game/server_port.txt" ]; do sleep 0.1; done
cd "$game"
http_proxy="http://127.0.0.1:$(cat server_port.txt)" mono Diablo_Launcher.exe
