#!/usr/bin/env bash
# Builds everything and runs all tests under Mono.
# Needs: a MariaDB with db/schema.sql loaded on 127.0.0.1:${TEST_DB_PORT:-3306}, and an X display in DISPLAY.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
out=tests/bin/Debug/net48
# The tests write the program's settings (Mono keeps the registry under $HOME): use a scratch home.
export HOME=$(mktemp -d) MONO_IOMAP=all TEST_DB_PORT=${TEST_DB_PORT:-3306}
mono "$out/xunit.console.exe" "$out/Tests.dll" -parallel none "$@"
