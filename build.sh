#!/usr/bin/env bash
# Builds every project (and the native stand-ins); "./build.sh test" also runs all tests under Mono on Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
for c in stubs/native/*.c; do
  [ -e "$c" ] || continue
  gcc -shared -fPIC -O2 -o "bin/lib$(basename "${c%.c}").so" "$c"
done
dotnet build Program.sln -c Debug -nologo -v q
if [ "${1:-}" = test ]; then
  runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472)
  cd bin
  rm -f ../test-results.xml ../test-output.log
  # libgdiplus may abort while the test domain unloads (fonts finalized after GDI+ shut down), after every test has
  # run and been reported; the time limit ends a process hung in that abort, and the verdict then comes from the
  # runner's own lines (each test FINISHED, each failure FAIL) when it could not write its XML.
  timeout -k 10 1800 xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner/xunit.console.exe" Tests.dll -parallel none -noshadow -verbose -xml ../test-results.xml | tee ../test-output.log | grep -vE '\[(STARTING|FINISHED)\]' || true
  if [ -s ../test-results.xml ]; then
    n() { grep -o "<assembly [^>]*" ../test-results.xml | grep -oE " $1=\"[0-9]+\"" | grep -oE '[0-9]+'; }
    total=$(n total) failed=$(( $(n failed) + $(n errors) )) skipped=$(n skipped)
  else
    grep -q '^  Finished:    Tests' ../test-output.log || { echo "the test run did not finish"; exit 1; }
    total=$(grep -c '\[FINISHED\]' ../test-output.log) failed=$(grep -c '\[FAIL\]' ../test-output.log) skipped=$(grep -c '\[SKIP\]' ../test-output.log)
  fi
  echo "$(( total - failed - skipped )) passed, $failed failed, $skipped skipped"   # the plain closing line
  [ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
fi
