#!/bin/bash
# Builds everything and runs every test, with PostgreSQL and the stand-in services started
# for the run and stopped after it (LOTUS_KEEP_SERVICES=1: they are already running
# and stay so). Runs take
# turns: the program's files sit beside the one shared test host.
set -e
cd "$(dirname "$0")"
dotnet build tests/LotusBilling.Tests/LotusBilling.Tests.csproj -nologo -v q
if [ "$LOTUS_KEEP_SERVICES" != 1 ]; then
  bash scripts/services.sh start
  trap 'bash scripts/services.sh stop' EXIT
fi
export MONO_IOMAP=all LANG=en_GB.UTF-8
flock /tmp/lotus-tests.lock xvfb-run -a dotnet test tests/LotusBilling.Tests/LotusBilling.Tests.csproj --no-build -nologo "$@"
