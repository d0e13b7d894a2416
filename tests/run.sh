#!/usr/bin/env bash
# Builds everything and runs all tests under Mono.
# Needs: a MariaDB with db/schema.sql loaded on 127.0.0.1:${TEST_DB_PORT:-3306}, and an X display in DISPLAY.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
out=tests/bin/Debug/net48
# The tests write the program's settings (Mono keeps the registry under $HOME): use a scratch home.
export HOME=$(mktemp -d) MONO_IOMAP=all TEST_DB_PORT=${TEST_DB_PORT:-3306}
log=$(mktemp)
status=0
# A run that hangs (a dialog left open) fails after 15 minutes instead of holding CI.
timeout 900 mono "$out/xunit.console.exe" "$out/Tests.dll" -parallel none "$@" | tee "$log" || status=$?
# The closing line in the plain form: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/echo "xunit: $((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' "$log" | bash
exit $status
