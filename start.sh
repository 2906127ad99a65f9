#!/usr/bin/env bash
# Installs what is missing, builds, and starts Administration.exe from its output folder.
set -euo pipefail
cd "$(dirname "$0")"
source ./setup.sh

cd src/bin/Debug/net48
export MONO_IOMAP=all
case "${LANG:-}" in en_*|zh_*) ;; *) export LANG=en_US.UTF-8 ;; esac
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono Administration.exe
fi
exec mono Administration.exe
