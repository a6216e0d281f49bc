#!/usr/bin/env bash
# Makes the demo database when it is missing, builds the host and serves the supplier screen.
set -e
cd "$(dirname "$0")"
[ -f demo.db ] || cat db/schema.sql stubs/framework.sql stubs/demo.sql | sqlite3 demo.db
dotnet build example -nologo -v q
exec mono example/bin/Debug/net48/UID02113AHost.exe
