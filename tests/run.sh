#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono inside a virtual X server.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Panels.slnx -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Tests.dll -parallel none "$@"
