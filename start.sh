#!/usr/bin/env bash
# Builds OBMEVAN.exe into out/app and starts it under Mono (in Xvfb when there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build OBMEVAN.csproj -nologo -v q -o out/app
cd out/app
if [ -n "$DISPLAY" ]; then
  MONO_IOMAP=all mono OBMEVAN.exe
else
  MONO_IOMAP=all xvfb-run -a -s "-screen 0 1400x900x24" mono OBMEVAN.exe
fi
