#!/usr/bin/env bash
# Installs what is missing, builds, and starts Administration.exe from its output folder.
set -euo pipefail
cd "$(dirname "$0")"
source ./setup.sh

# With no printer yet, one cups-pdf queue named after a catalogue model (its jobs become PDFs in ~/PDF).
if ! lpstat -p >/dev/null 2>&1; then
  lpadmin -p N41 -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi

# The vendor server stand-in (sign-in API and driver downloads) on 127.0.0.1:8765, unless it runs
# already: it keeps its accounts while it runs, and prints the verification codes here. VENDOR_VERSION
# makes drivers.json name another program version, so that the update prompt can be tried.
if ! (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null; then
  python3 stubs/vendor_server.py ${VENDOR_VERSION:+--version "$VENDOR_VERSION"} &
  sleep 1
fi
export HPRT_DEVICE_LIST="$PWD/stubs/devices.txt"

cd src/bin/Debug/net48
export MONO_IOMAP=all
case "${LANG:-}" in en_*|zh_*) ;; *) export LANG=en_US.UTF-8 ;; esac
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono Administration.exe
else
  mono Administration.exe
fi
