#!/usr/bin/env bash
# Builds MELLATIX and starts it under Mono with the stand-ins it needs (README: Start).
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q 002_MELLATIX/MELLATIX.csproj
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    xdpyinfo >/dev/null 2>&1 || { Xvfb :99 -screen 0 1280x1024x24 & sleep 1; }
fi
cd 002_MELLATIX/bin/Debug/net48
exec mono MELLATIX.exe
