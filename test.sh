#!/usr/bin/env bash
# Builds the app, the stand-ins and the tests, starts the services with the tests' data, and runs the tests.
set -eo pipefail
cd "$(dirname "$0")"
NJTRANSIT_PORT=8643
mkdir -p .run
dotnet build tests/XNJCommuter.Tests -nologo -v q > .run/build.log || { cat .run/build.log; exit 1; }
source stubs/services.sh tests/XNJCommuter.Tests/data
dotnet test tests/XNJCommuter.Tests -nologo --no-build | tee .run/test.log
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' .run/test.log
