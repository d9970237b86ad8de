#!/bin/bash
# On a clean checkout: installs Mono, MariaDB, libgdiplus and aiosmtpd where missing, starts MariaDB
# and the SMTP server, loads db/, builds everything and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
source ./services.sh
dotnet build tests/Mitenex.Business.Server.Tests.csproj -nologo -v q
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/bin/Debug/net48/Mitenex.Business.Server.Tests.dll
