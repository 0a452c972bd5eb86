#!/bin/sh
# Builds and runs every test under Xvfb.
. "$(dirname "$0")/setup.sh"
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test --no-build Zendedor.slnx
