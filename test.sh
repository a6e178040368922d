#!/usr/bin/env bash
# On a fresh machine: installs what is missing, creates the database, starts the site, builds and
# runs the tests against it. Ends with the line "N passed, N failed, N skipped".
set -euo pipefail
cd "$(dirname "$0")"
./start.sh
out=$(mktemp)
set +e
dotnet test -nologo -v q tests/GeneXusPrograms.Tests -tl:off -clp:"ErrorsOnly" | tee "$out"
rc=${PIPESTATUS[0]}
set -e
sed -nE 's/.*Failed: *([0-9]+), Passed: *([0-9]+), Skipped: *([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' "$out"
exit "$rc"
