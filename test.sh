#!/bin/bash
# Builds every part and runs each test program under mono (the windowed ones under Xvfb); the
# last line sums them as "N passed, N failed", and a test program that ends early counts failed.
set -e
cd "$(dirname "$0")"
dotnet build VelteVik.sln -nologo -v q
{
    mono tests/VidInfo.Tests/bin/Debug/net48/VidInfo.Tests.exe || true
    xvfb-run -a mono tests/MkvTitleEdit.Tests/bin/Debug/net48/MkvTitleEdit.Tests.exe || true
    xvfb-run -a mono tests/VelteVik.Tests/bin/Debug/net48/VelteVik.Tests.exe || true
    mono tests/Plugins.Tests/bin/Debug/net48/Plugins.Tests.exe || true
} 2>&1 | awk '/^[0-9]+ passed, [0-9]+ failed$/ { p += $1; f += $3; n++; next } { print }
    END { f += 4 - n; print p " passed, " f " failed"; exit f > 0 }'
