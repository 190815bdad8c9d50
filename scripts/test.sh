#!/usr/bin/env bash
# Builds the app and runs the tests against the PostgreSQL test database (creditlife_test).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/prepare-db.sh
dotnet test tests/CreditLife.Tests.csproj -p:UseSharedCompilation=false "$@"
