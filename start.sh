#!/usr/bin/env bash
# Starts the COO module: builds it, starts the SQL Server stand-in (stubs/SqlServer) with the schema and the
# example rows when nothing answers on 127.0.0.1:1433, then runs the program with Mono.
# Arguments: none (COO Entry, New) | EDIT <booking> | VIEW <booking> | PRINT <job> <branch> | OBL <job> <branch>
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  mkdir -p data
  dotnet build stubs/SqlServer -nologo -v q -o data/bin
  dotnet data/bin/SqlServerStandIn.dll --port 1433 --data data \
    --load COOSYSTEM=src/Database/COOSYSTEM.sql --load COOSYSTEM=src/Database/Example_COOSYSTEM.sql \
    --load COOTABLE=src/Database/COOTABLE.sql --load COOTABLE=src/Database/Example_COOTABLE.sql > data/sqlserver.log 2>&1 &
  until grep -q listening data/sqlserver.log; do sleep 0.5; done
fi
exec mono src/bin/Debug/net48/SolvoRio.IXNEDEX_COO.exe "$@"
