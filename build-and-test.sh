#!/usr/bin/env bash
# すべてをビルドし、テストを mono で実行する（README の「ビルドとテスト」）
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PrinoFen.slnx -nologo -v q
MONO_IOMAP=all xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/PrinoFen.Tests/bin/Debug/net48/PrinoFen.Tests.dll -parallel none
