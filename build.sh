#!/bin/bash
# Builds every part (the native stand-ins under stubs/ and Viewers.sln) and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
make -s -C stubs
dotnet build Viewers.sln -nologo -v q
xvfb-run -a -s "-screen 0 1280x1024x24" env MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/bin/libptymodem.so" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/bin/Debug/net48/Viewers.Tests.dll -noshadow -parallel none
