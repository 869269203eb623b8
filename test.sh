#!/bin/bash
# Builds every part and runs the tests under mono; the last line reads "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build VelteVik.sln -nologo -v q
mono tests/VidInfo.Tests/bin/Debug/net48/VidInfo.Tests.exe
