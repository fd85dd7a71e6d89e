#!/usr/bin/env bash
# NorroRel: `bash run.sh test` builds everything, loads db/ into a fresh database and runs the
# tests; `bash run.sh start` starts the service. Both start PostgreSQL and the SQL Server
# stand-in (stubs/SqlServer) and stop what they started.
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-}
shift || true
[ "$mode" = test ] || [ "$mode" = start ] || { echo "usage: bash run.sh test|start" >&2; exit 2; }

# Mono runs the .NET Framework build, PostgreSQL 15 holds the data: install them on a new machine.
if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null || [ ! -e /usr/lib/mono/4.5/System.Data.Linq.dll ] || [ ! -e /usr/lib/mono/4.5/System.ServiceModel.dll ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-data-linq4.0-cil libmono-system-servicemodel4.0a-cil postgresql-15 >/dev/null
fi

# PostgreSQL 15 behind the stand-in.
pg_ctlcluster 15 main start >/dev/null 2>&1 || true
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
psql_db() { su postgres -c "PGOPTIONS=--client-min-messages=warning psql -q -v ON_ERROR_STOP=1 -d $1 -f db/schema.sql -f db/procedures.sql -f db/seed.sql" >/dev/null; }
if [ "$mode" = test ]; then
  db=telsator_test
  su postgres -c "dropdb --if-exists $db && createdb $db"
  psql_db $db
else
  db=telsator_live
  if ! su postgres -c "psql -lqt" | cut -d'|' -f1 | grep -qw $db; then
    su postgres -c "createdb $db"
    psql_db $db
  fi
fi

dotnet build -nologo -v q -clp:ErrorsOnly stubs/SqlServer/SqlServer.csproj
dotnet build -nologo -v q -clp:ErrorsOnly tests/tests.csproj

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
log=$(mktemp)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=$db" >"$log" 2>&1 &
pids+=($!)
for _ in $(seq 100); do grep -q listening "$log" && break; sleep 0.2; done
grep -q listening "$log" || { cat "$log"; exit 1; }

if [ "$mode" = start ]; then
  mono host/bin/Debug/net48/NorroRel.Host.exe &
  pids+=($!)
  wait "${pids[1]}"
  exit
fi

runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
rm -f tests/bin/results.xml
# Under Mono the runner has been seen to hang after writing its results: the time limit ends it.
timeout 1800 mono "$runner/xunit.console.exe" tests/bin/Debug/net48/NorroRel.Tests.dll -noshadow -xml tests/bin/results.xml "$@" || true
python3 - tests/bin/results.xml <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
total, failed, errors = int(a.get("total")), int(a.get("failed")), int(a.get("errors", 0))
print(f"{total - failed - int(a.get('skipped'))} passed, {failed + errors} failed")
sys.exit(1 if failed + errors or total == 0 else 0)
PY
