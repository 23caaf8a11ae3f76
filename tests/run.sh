#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono inside a virtual X server.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Panels.slnx -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
# The tests write the registry values an installer would (the editor's start does): keep them in a
# registry of the test run's own, so that neither the machine's values nor another run's are used.
export MONO_REGISTRY_PATH="$PWD/tests/bin/registry"
# Where no TransferTool listens, the editor starts one as the installed service ("-install"); stop
# the one this run started, so that it does not hold the port for later runs.
stop_transfer_tool() { pkill -f "$PWD/tests/bin/TransferTool.exe" || true; }
trap stop_transfer_tool EXIT
# Mono's libgdiplus now and then aborts natively while it deletes a font (a double free inside
# fontconfig), and Mono's crash reporter then hangs. A run that ends by a signal or overruns its
# time is started again, at most five times in all (five hung runs of 600 s stay inside CI's time);
# a run whose tests fail ends with their result.
for attempt in 1 2 3 4 5; do
  rm -rf "$MONO_REGISTRY_PATH"
  rc=0
  timeout -k 10 600 xvfb-run -a mono "$runner" tests/bin/Tests.dll -parallel none "$@" || rc=$?
  [ "$rc" -lt 124 ] && exit "$rc"
  echo "tests/run.sh: the test run ended with $rc (signal or timeout), attempt $attempt of 5" >&2
  stop_transfer_tool
done
exit "$rc"
