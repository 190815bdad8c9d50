#!/usr/bin/env bash
# Starts the app on the address in src/appsettings.json ("Urls", http://127.0.0.1:5080), after
# preparing its database; the schema and seed data are applied at start.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/prepare-db.sh
dotnet run --project src/CreditLife.csproj -p:UseSharedCompilation=false "$@"
