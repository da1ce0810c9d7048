#!/bin/bash
# build.sh        build everything into out/
# build.sh test   build, then run the xunit tests under mono and Xvfb
# build.sh run    build if needed, then start DalveVan.exe under mono
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
build() { dotnet build SmartCardTool.slnx -nologo -v:q "$@"; }
case "$1" in
  test)
    build
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
    xvfb-run -a mono "$runner" out/tests/SmartCardTool.Tests.dll -parallel none -noshadow ;;
  run)
    [ -f out/DalveVan.exe ] || build
    cd out && exec mono DalveVan.exe ;;
  *)
    build ;;
esac
