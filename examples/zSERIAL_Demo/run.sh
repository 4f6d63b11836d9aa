#!/bin/sh
# Runs the zSERIAL example against a stand-in device: socat makes a pseudo-terminal at $PORT
# (default /tmp/ttyV0) and echoes back everything the form sends. The device itself is not rebuilt.
# Usage: examples/zSERIAL_Demo/run.sh [port-argument-for-the-form]
#   with no argument the form starts with its saved settings; type /tmp/ttyV0 in the port box
#   once, choose 9600 and press '연결'. With an argument (e.g. /tmp/ttyV0) the form opens it at 9600.
set -e
cd "$(dirname "$0")/../.."
PORT=${PORT:-/tmp/ttyV0}
dotnet build examples/zSERIAL_Demo/zSERIAL_Demo.csproj -v q -nologo
gcc -shared -fPIC -o bin/zSERIAL_Demo/ptyfix.so examples/zSERIAL_Demo/ptyfix.c -ldl
socat pty,raw,echo=0,link="$PORT" PIPE &
SOCAT_PID=$!
trap 'kill $SOCAT_PID' EXIT
sleep 0.5
LD_PRELOAD="$PWD/bin/zSERIAL_Demo/ptyfix.so" mono bin/zSERIAL_Demo/zSERIAL_Demo.exe "$@"
