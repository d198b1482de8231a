#!/bin/bash
# Builds the program, starts PostgreSQL and the stand-in services, and runs the program
# (under Xvfb when there is no display). The services stop when the program ends.
set -e
cd "$(dirname "$0")"
dotnet build 003_TorneVel/LotusBillingLogin.csproj -nologo -v q
bash scripts/services.sh start
trap 'bash scripts/services.sh stop' EXIT
export MONO_IOMAP=all LANG=en_GB.UTF-8
if [ -n "$DISPLAY" ]; then mono bin/LotusBillingLogin.exe; else xvfb-run -a mono bin/LotusBillingLogin.exe; fi
