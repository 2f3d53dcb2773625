# Sourced by start.sh and test.sh, with a data folder for stubs/njtransit: installs and starts Azurite (npm package
# azurite, the Azure Table storage on 127.0.0.1:10002) and stubs/njtransit (NJ Transit's servers, on 127.0.0.1:$NJTRANSIT_PORT),
# exports the settings that point the app at them, and stops what it started when the shell exits.
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
mkdir -p "$root/.run"
dotnet build "$root/stubs/njtransit" -nologo -v q > "$root/.run/njtransit-build.log" || { cat "$root/.run/njtransit-build.log"; exit 1; }
export AZURE_STORAGE_CONNECTION_STRING=UseDevelopmentStorage=true
export http_proxy=http://127.0.0.1:${NJTRANSIT_PORT:=8642} no_proxy=127.0.0.1,localhost
started=()
trap 'kill "${started[@]}" 2>/dev/null' EXIT
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_port() {
  for _ in $(seq 150); do port_open "$1" && return; sleep 0.2; done
  echo "nothing answers on port $1: see $root/.run/" >&2; return 1
}
if ! port_open 10002; then
  [ -x "$root/node_modules/.bin/azurite-table" ] || (cd "$root" && npm ci --no-audit --no-fund --loglevel=error)
  "$root/node_modules/.bin/azurite-table" --inMemoryPersistence --disableTelemetry --skipApiVersionCheck --loose \
    > "$root/.run/azurite.log" 2>&1 &
  started+=($!)
  wait_port 10002
fi
dotnet "$root/stubs/njtransit/bin/Debug/net10.0/njtransit.dll" "$1" "$NJTRANSIT_PORT" > "$root/.run/njtransit.log" 2>&1 &
started+=($!)
wait_port "$NJTRANSIT_PORT"
