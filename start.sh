#!/bin/bash
# Starts the services: MariaDB with a fresh database from db/, the SMTP server, then the host.
set -e
cd "$(dirname "$0")"
source ./services.sh
dotnet build host/Mitenex.Host.csproj -nologo -v q
exec mono host/bin/Debug/net48/Mitenex.Host.exe
