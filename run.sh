#!/usr/bin/env bash
# bash run.sh test : installs what is missing, starts PostgreSQL, builds and runs the tests under Xvfb.
# bash run.sh start: the same set-up, then starts QJVideo (under Xvfb where no display is set).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all PGOPTIONS=--client-min-messages=warning
PATH=$PATH:$(echo /usr/lib/postgresql/*/bin | tr ' ' ':')
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || ! command -v initdb >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth postgresql
fi

# PostgreSQL on 127.0.0.1:5439, cluster in .pgdata (git-ignored), run as the user postgres
if [ ! -f .pgdata/PG_VERSION ]; then
    mkdir -p .pgdata && chown postgres .pgdata
    runuser -u postgres -- initdb -D .pgdata -U postgres -A trust >/dev/null
fi
if ! runuser -u postgres -- pg_ctl -D .pgdata status >/dev/null; then
    runuser -u postgres -- pg_ctl -D .pgdata -l .pgdata/log -w start -o "-p 5439 -k /tmp -c listen_addresses=127.0.0.1"
fi
psql -q -h 127.0.0.1 -p 5439 -U postgres -f src/Schema.sql

if [ "$1" = start ]; then
    dotnet build src/QJVideo.csproj -c Release -nologo -v q
    if [ -n "$DISPLAY" ]; then run=(); else run=(xvfb-run -a); fi
    exec "${run[@]}" mono src/bin/Release/net48/QJVideo.exe
fi
dotnet build tests/QJVideo.Tests.csproj -c Release -nologo -v q
runner=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
rm -f tests/bin/results.xml
xvfb-run -a mono "$runner" tests/bin/Release/net48/QJVideo.Tests.dll -noshadow -parallel none -xml tests/bin/results.xml || true
passed=$(grep -o 'passed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-1} failed"
[ "${failed:-1}" = 0 ] && [ "${passed:-0}" -gt 0 ]
