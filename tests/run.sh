#!/bin/bash
# Builds the program and its tests, starts the database stand-in (on the Server that
# Database.xml names) and an X display when none runs, then runs the tests under Mono.
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo
dotnet build tests/melnoTro.Tests.csproj -v q -nologo
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* tests/bin/
server=$(sed -n 's:.*<Server>\(.*\)</Server>.*:\1:p' src/evveVio/Database/Database.xml)
user=$(sed -n 's:.*<UserID>\(.*\)</UserID>.*:\1:p' src/evveVio/Database/Database.xml)
password=$(sed -n 's:.*<Password>\(.*\)</Password>.*:\1:p' src/evveVio/Database/Database.xml)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
if ! (echo > /dev/tcp/${server%,*}/${server#*,}) 2>/dev/null; then
  rm -rf tests/bin/data
  dotnet run --no-build --project stubs/SqlServer -- ${server#*,} tests/bin/data "$user" "$password" &
  pids+=($!)
  for i in $(seq 60); do (echo > /dev/tcp/${server%,*}/${server#*,}) 2>/dev/null && break; sleep 1; done
fi
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 & pids+=($!)
  export DISPLAY=:97
  sleep 2
fi
MONO_IOMAP=all mono tests/bin/xunit.console.exe tests/bin/melnoTro.Tests.dll -noappdomain -parallel none -xml tests/bin/results.xml "$@"
