#!/usr/bin/env bash
# ./run.sh test  : starts the local PostgreSQL with the sample data, builds, runs all the tests.
# ./run.sh start : starts the local PostgreSQL with the sample data, builds, serves the pages on PORT (8080).
set -e
cd "$(dirname "$0")"
export SECURITY_ROOT="$PWD" GENTE_INI="$PWD/gente.ini" BEFORE_CONNECT=beforeconnectnet
PGDATA=/tmp/security-pg PGPORT=55432
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
	rm -rf "$PGDATA"; mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
	as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
	as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/log" -w start -o "-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1" >/dev/null
	as_pg psql -q -h /tmp -p $PGPORT -U postgres -c "CREATE ROLE gente LOGIN PASSWORD 'gente'" -c "CREATE DATABASE gente OWNER gente"
fi
as_pg psql -q -h /tmp -p $PGPORT -U gente -d gente -v ON_ERROR_STOP=1 -f db/gente.sql >/dev/null

dotnet build -v q -nologo tests/Security.Tests.csproj | grep -E "error|rror\(s\)" || true
dotnet build -v q -nologo stubs/host/SecurityHost.csproj | grep -E "error|rror\(s\)" || true
case "$1" in
test)
	# The page tests go through real HTTP requests to the host, started here on a port of its own.
	export SECURITY_URL="http://127.0.0.1:${TEST_PORT:-8091}/"
	mono bin/SecurityHost.exe "${TEST_PORT:-8091}" "$PWD" > /tmp/security-host.log 2>&1 &
	host=$!; trap 'kill $host 2>/dev/null' EXIT
	for i in $(seq 50); do grep -q Serving /tmp/security-host.log && break; sleep 0.2; done
	mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/Security.Tests.dll -parallel none -noappdomain | tee /tmp/security-tests.log
	grep -E "Total: [0-9]+" /tmp/security-tests.log | tail -1 | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+).*/\1 \2 \3/' | { read t e f; echo "$((t - e - f)) passed, $((e + f)) failed"; [ $((e + f)) = 0 ]; }
	;;
start)
	exec mono bin/SecurityHost.exe "${PORT:-8080}" "$PWD"
	;;
*)
	echo "usage: ./run.sh test | start"; exit 2 ;;
esac
