#!/bin/bash
# Builds, starts the program (with the extra hosts for roles 2 and none) and runs the tests.
set -e
cd "$(dirname "$0")"
dotnet build src/FacturaElectronica.csproj
[ -f stubs/service/StubService.csproj ] && dotnet build stubs/service/StubService.csproj
EXTRA_ROLES="2 0" ./start.sh
dotnet test tests/FacturaElectronica.Tests.csproj
