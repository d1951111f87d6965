#!/usr/bin/env bash
# Restores, builds every project and runs the tests under Mono (windows under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
# the tests start from the shipped data (db5.sql) and settings (xml), not from those an earlier run changed:
# the build copies them anew
rm -rf tests/VALVAFEN.Tests/bin/Debug/db5.mdb tests/VALVAFEN.Tests/bin/Debug/xml
dotnet build VALVAFEN.sln -nologo -v q -clp:NoSummary
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
if [ -z "${DISPLAY:-}" ]; then
  # a free display number, chosen by Xvfb itself
  dfile=$(mktemp)
  Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$dfile" >/dev/null 2>&1 &
  xvfb=$!; trap 'kill $xvfb; rm -f "$dfile"' EXIT
  for _ in $(seq 50); do [ -s "$dfile" ] && break; sleep 0.1; done
  export DISPLAY=:$(cat "$dfile")
fi
export MONO_IOMAP=all
out=$(mktemp)
set +e
# the runner beside the tests and in their own domain: the code opens files by Application.StartupPath
# and AppDomain.BaseDirectory + "name"
cp -n "$(dirname "$runner")"/xunit.* tests/VALVAFEN.Tests/bin/Debug/
mono tests/VALVAFEN.Tests/bin/Debug/xunit.console.exe tests/VALVAFEN.Tests/bin/Debug/VALVAFEN.Tests.dll -noshadow -parallel none -appdomains denied | tee "$out"
rc=${PIPESTATUS[0]}
set -e
# the closing line in the plain form: N passed, N failed
awk '/^=== TEST EXECUTION SUMMARY ===/{s=1} s && /Total:/{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t=$(i+1);if($i=="Failed:")f=$(i+1);if($i=="Errors:")e=$(i+1)}} END{print "tests: " t-f-e " passed, " f+e " failed"}' "$out"
rm -f "$out"
exit $rc
