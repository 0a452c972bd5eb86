#!/bin/sh
# Starts the shell. Without a display it starts Xvfb on :42 (screen 1280x1024) with a window manager,
# which shows the shell full-screen; look at it with: xwd -root -display :42 | convert xwd:- shot.png
. "$(dirname "$0")/setup.sh"
if [ -z "$DISPLAY" ]; then
	export DISPLAY=:42
	[ -e /tmp/.X11-unix/X42 ] || { Xvfb :42 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
	pgrep -x openbox >/dev/null || { openbox >/dev/null 2>&1 & }
fi
# The on-screen keyboard (xvkbd) opens at the bottom right, below the shell's controls
printf 'xvkbd.geometry: -0-0\n' > /tmp/zendedor/xvkbd
export XENVIRONMENT=/tmp/zendedor/xvkbd
cd src/Framework/bin/Debug/net48
exec mono Zendedor.exe
