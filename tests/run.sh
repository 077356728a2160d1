#!/usr/bin/env bash
# Builds the library, its stand-ins, the example and the tests, then runs the tests under Xvfb.
# The library lists the desktop folder, so the tests run with a HOME of their own that has one.
set -euo pipefail
cd "$(dirname "$0")/.."
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
dotnet build example/Example.csproj -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
home="$(mktemp -d)"
mkdir -p "$home/Desktop"
HOME="$home" xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/bin/Debug/net48/Tests.dll -parallel none -noshadow
