#!/usr/bin/env bash
# ./run.sh test: builds the program, the tests and both stand-ins, starts the stand-ins on fresh data
# (and an Xvfb display when there is none), runs the tests, then stops what it started.
# ./run.sh start: starts the stand-ins on the data kept in data/, then the program from src/'s build.
set -eu
cd "$(dirname "$0")"
sqlport=$(sed -n 's/^DataSource=.*,\([0-9]*\).*/\1/p' src/set.ini)
serviceport=$(sed -n 's/^ServiceUrl=http:\/\/[^:]*:\([0-9]*\).*/\1/p' src/set.ini)
export MONO_IOMAP=all
for stub in SqlServerStub ImportServiceStub; do
  dotnet build "stubs/$stub" -o "build/$stub" -nologo -v q
done
pkill -f 'build/(SqlServerStub|ImportServiceStub)/' || true
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
if [ "${1:-}" = test ]; then
  data=$(mktemp -d)
  trap 'pkill -f "build/(SqlServerStub|ImportServiceStub)/"; rm -rf "$data"; [ "$DISPLAY" != :99 ] || pkill -f "Xvfb :99"' EXIT
else
  data=$PWD/data
  mkdir -p "$data"
fi
dotnet build/SqlServerStub/SqlServerStub.dll "$sqlport" "$data/tj.db" &
dotnet build/ImportServiceStub/ImportServiceStub.dll "$serviceport" "$data/calls" &
for port in "$sqlport" "$serviceport"; do
  until (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
done
if [ "${1:-}" = test ]; then
  RALROTO_CALLS="$data/calls" dotnet test tests -nologo
else
  dotnet build src -nologo -v q
  cd src/bin/Debug/net48
  mono RalroTo.exe
fi
