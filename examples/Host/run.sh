#!/usr/bin/env bash
# Starts the game server stand-in, then the program; the program reads a person's input from
# standard input (see Program.cs). Arguments go to the host (a data folder).
set -e
cd "$(dirname "$0")/../.."
dotnet build RENNOTIA.slnx -v q -nologo > /dev/null
dotnet run --no-build --project stubs/GameServer & server=$!
trap 'kill $server' EXIT
sleep 2
dotnet run --no-build --project examples/Host -- "$@"
