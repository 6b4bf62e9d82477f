#!/bin/sh
# Builds the whole solution and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build PMTracerRemoter.sln
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PMTracerRemoter.Tests/bin/Debug/net48/PMTracerRemoter.Tests.dll
