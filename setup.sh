#!/usr/bin/env bash
# Shared by test.sh and start.sh: installs the Debian packages that are missing, then builds.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")"

packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-serviceprocess4.0-cil libgdiplus
  xvfb xauth cups cups-client cups-bsd printer-driver-cups-pdf gcc libcups2-dev zip python3"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

dotnet build Administration.slnx -nologo -v q

# CUPS is the spooler here (the printers, the installers and the winspool stand-in use it).
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
