#!/usr/bin/env bash
# Starts one program: scripts/start.sh Belrorix|zendeza|renratia|TalmeLin.Ornek [args]
set -e
cd "$(dirname "$0")/.."
prog="$1"; shift
bash scripts/setup.sh
dotnet build -c Debug >/dev/null
bash scripts/services.sh
. scripts/env.sh
cd bin
if [ -n "$DISPLAY" ]; then exec mono "$prog.exe" "$@"; else exec xvfb-run -a mono "$prog.exe" "$@"; fi
