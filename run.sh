#!/usr/bin/env bash
# Builds QualeNex and its stand-ins, installs the design program stand-in where the add-in looks
# for it, then runs the tests (./run.sh test) or starts WordHost on a document (./run.sh start [file]).
set -euo pipefail
cd "$(dirname "$0")"
sudo=$([ "$(id -u)" = 0 ] || echo sudo)
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-devel xvfb xauth >/dev/null
fi
dotnet build QualeNex.slnx -nologo -v quiet
# Mono's Program Files folders are empty: the add-in looks for the program at the path's root.
$sudo mkdir -p "/Syvonix/Syvonix Design 5.1"
$sudo cp stubs/SyvonixDesign/bin/Debug/SyvonixDesign.exe "/Syvonix/Syvonix Design 5.1/SyvonixDesign.exe"
# The add-in joins paths with backslashes, as on Windows.
export MONO_IOMAP=all
case "${1:-test}" in
  test)
    xvfb-run -a dotnet test tests/QualeNex.Tests/QualeNex.Tests.csproj --no-build -nologo
    ;;
  start)
    exec mono stubs/WordHost/bin/Debug/WordHost.exe "$(realpath "${2:-stubs/WordHost/sample.txt}")"
    ;;
  *)
    echo "usage: ./run.sh [test | start [document]]" >&2
    exit 2
    ;;
esac
