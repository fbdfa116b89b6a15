#!/bin/bash
# Builds everything and runs the tests under Mono inside a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build LANTATOR.sln -c Release
export LANG=en_US.UTF-8 MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/LANTATOR.Tests/bin/Release/net48/LANTATOR.Tests.dll -noshadow
