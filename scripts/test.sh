#!/usr/bin/env bash
# Builds everything and runs all tests: installs what is missing, starts MariaDB and the stand-ins.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build -c Debug
bash scripts/services.sh
. scripts/env.sh
# a test left waiting on a modal window must not hold CI for its whole time
timeout 1500 xvfb-run -a dotnet test --no-build -c Debug tests/Enterprise.Tests.csproj "$@"
