#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests from the test output folder (the program
# reads settings/, ScreenPrograms/ and FontFile/ beside the exe, there the runner's).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Tests/Tests.csproj -nologo -v q -o out/tests
cd out/tests
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain "$@"
