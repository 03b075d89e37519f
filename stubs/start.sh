#!/usr/bin/env bash
# Starts the program here with the stand-ins of stubs/ (see README.md): builds everything, starts
# Xvfb when no DISPLAY is given, trayer for the tray, the update server on 127.0.0.1:8765, and runs
# the program under Mono with the browser engine and PrintWindow stand-ins. It runs from the test
# build's folder, where the program, mono-webkit.dll with Jint and libUser32.so stand together with
# the newest of the libraries they share (Jint needs a newer System.Runtime.CompilerServices.Unsafe
# than the program's own folder holds).
# The data folder is $XDG_CONFIG_HOME/WebPageClipper (default: .run/WebPageClipper in the checkout).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build tests/WebPageClipper.Tests.csproj -v q -nologo

if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  sleep 1
fi
pgrep -x trayer >/dev/null || trayer --edge top --align left --widthtype pixel --width 200 --heighttype pixel --height 32 >/dev/null 2>&1 &
(cd stubs/update-server && exec python3 -m http.server --bind 127.0.0.1 8765 >/dev/null 2>&1) &
trap "kill $! 2>/dev/null" EXIT

export XDG_CONFIG_HOME=${XDG_CONFIG_HOME:-$root/.run}
mkdir -p "$XDG_CONFIG_HOME/WebPageClipper"
[ -f "$XDG_CONFIG_HOME/WebPageClipper/wpcex.xml" ] || cp stubs/update-server/wpcex.xml "$XDG_CONFIG_HOME/WebPageClipper/"

export MONO_BROWSER_ENGINE=webkit
mono tests/bin/Debug/net48/WebPageClipper.exe
