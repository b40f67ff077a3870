#!/bin/bash
# Builds the whole solution on a clean checkout and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build rental.sln -v q -nologo
export MONO_IOMAP=all
xvfb-run -a mono tests/bin/Debug/xunit.console.exe tests/bin/Debug/tests.dll -noshadow -noappdomain -parallel none
