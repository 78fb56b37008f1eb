#!/usr/bin/env bash
# Builds MELLATIX and starts it under Mono with the stand-ins it needs (README: Start).
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q MELLATIX/MELLATIX.csproj
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}"
bash stubs/registry.sh
# Printing: Mono's print dialog needs a printer; start CUPS and add a PDF printer where missing.
if [ -x /usr/sbin/cupsd ]; then
    pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
    lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpoptions -d PDF >/dev/null; }
fi
python3 stubs/news/news-server.py 8780 &
trap "kill $!" EXIT
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    xdpyinfo >/dev/null 2>&1 || { Xvfb :99 -screen 0 1280x1024x24 & sleep 1; }
fi
cd MELLATIX/bin/Debug/net48
http_proxy=http://127.0.0.1:8780/ no_proxy= mono MELLATIX.exe
