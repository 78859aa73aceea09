#!/usr/bin/env bash
# Starts the score server stand-in and the game together; the game reads its typed commands from
# standard input. PORT sets the server's port on 127.0.0.1 (8085), PREFS the save file.
set -e
cd "$(dirname "$0")"
port=${PORT:-8085}
dotnet build stubs/ScoreServer/ScoreServer.csproj -v q -nologo -clp:NoSummary >&2
dotnet build example/Example.csproj -v q -nologo -clp:NoSummary >&2
dotnet stubs/ScoreServer/bin/Debug/net10.0/ScoreServer.dll "$port" >&2 &
server=$!
trap 'kill $server' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
dotnet example/bin/Debug/net10.0/Example.dll "http://127.0.0.1:$port/" "${PREFS:-playerprefs.txt}"
