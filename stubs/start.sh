#!/usr/bin/env bash
# Starts the program here with the stand-ins of stubs/ (see README.md): builds everything, starts
# Xvfb when no DISPLAY is given, trayer for the tray, the update server on 127.0.0.1:8765, and runs
# the program under Mono with the browser engine and PrintWindow stand-ins.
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

export XDG_CONFIG_HOME=${XDG_CONFIG_HOME:-$root/.run}
mkdir -p "$XDG_CONFIG_HOME/WebPageClipper"
[ -f "$XDG_CONFIG_HOME/WebPageClipper/wpcex.xml" ] || cp stubs/update-server/wpcex.xml "$XDG_CONFIG_HOME/WebPageClipper/"

export MONO_BROWSER_ENGINE=webkit
export MONO_PATH=$root/stubs/mono-webkit/bin/Debug/net48
export LD_LIBRARY_PATH=$root/stubs/user32/bin/Debug/net48
exec mono src/bin/Debug/net48/WebPageClipper.exe
