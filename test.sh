#!/usr/bin/env bash
# On a fresh machine: installs what is missing, creates the database, starts the site, builds and
# runs the tests against it.
set -euo pipefail
cd "$(dirname "$0")"
./start.sh
dotnet test -nologo -v q tests/GeneXusPrograms.Tests -clp:"ErrorsOnly"
