#!/usr/bin/env bash
# Starts the app on the console device with what it needs from stubs/; the device's options pass through
# (--installed PACKAGE, --data DIR). NJ Transit's data folder is ./data, or $NJTRANSIT_DATA.
set -e
cd "$(dirname "$0")"
mkdir -p .run "${NJTRANSIT_DATA:=data}"
dotnet build stubs/Device -nologo -v q > .run/build.log || { cat .run/build.log; exit 1; }
source stubs/services.sh "$NJTRANSIT_DATA"
dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@"
