#!/bin/bash
# Builds everything and runs every test, with PostgreSQL and the stand-in services started
# for the run and stopped after it.
set -e
cd "$(dirname "$0")"
dotnet build tests/LotusBilling.Tests/LotusBilling.Tests.csproj -nologo -v q -p:WithReports=true
bash scripts/services.sh start
trap 'bash scripts/services.sh stop' EXIT
export MONO_IOMAP=all LANG=en_GB.UTF-8
xvfb-run -a dotnet test tests/LotusBilling.Tests/LotusBilling.Tests.csproj --no-build -nologo "$@"
