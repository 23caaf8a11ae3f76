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
rm -rf "$MONO_REGISTRY_PATH"
# Where no TransferTool listens, the editor starts one as the installed service ("-install"); stop
# the one this run started, so that it does not hold the port for later runs.
trap 'pkill -f "$PWD/tests/bin/TransferTool.exe" || true' EXIT
xvfb-run -a mono "$runner" tests/bin/Tests.dll -parallel none "$@"
