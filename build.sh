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
  xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner/xunit.console.exe" Tests.dll -parallel none -noshadow | tee ../obj-test.log
  # the plain closing line: N passed, N failed
  sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/echo "$((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' ../obj-test.log | sh
  rm -f ../obj-test.log
fi
