#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
source ./setup.sh
MONO_IOMAP=all xvfb-run -a dotnet test Administration.slnx --no-build
