#!/usr/bin/env bash
# Starts the device stand-in with the units of stubs/Devices/units.txt, then the program under Mono
# (on a virtual display when there is none). The serial port links and the USB announcements live
# in the run folder ($BELSATIA_RUN, default /tmp/belsatia-run), where the program runs. While it
# runs, a unit is plugged in or out by a line written to the run folder's devices.in, e.g.
#   echo "plug usb lbx LAS-00044 LBX-405" > /tmp/belsatia-run/devices.in
#   echo "unplug LAS-00044" > /tmp/belsatia-run/devices.in
set -eu
repo=$(cd "$(dirname "$0")" && pwd)
run=${BELSATIA_RUN:-/tmp/belsatia-run}
cd "$repo"
dotnet build 003_BelsaTia/BelsaTia.csproj -nologo -v:q
dotnet build stubs/Devices/Devices.csproj -nologo -v:q
mkdir -p "$run"
cd "$run"
export LIBUSB_STANDIN_DIR=$run/usb MONO_IOMAP=all
pids=""
trap 'kill $pids 2>/dev/null; wait' EXIT
trap 'exit 1' INT TERM
if [ -z "${DISPLAY:-}" ]; then
  rm -f "$run/display"
  Xvfb -displayfd 3 -screen 0 1600x1000x24 -nolisten tcp 3>"$run/display" >/dev/null 2>&1 &
  pids="$pids $!"
  while [ ! -s "$run/display" ]; do sleep 0.2; done
  export DISPLAY=:$(cat "$run/display")
  echo "virtual display $DISPLAY"
fi
rm -f devices.in && mkfifo devices.in
mono "$repo/bin/Devices/Devices.exe" "$repo/stubs/Devices/units.txt" <>devices.in >devices.log 2>&1 &
devices=$!
pids="$pids $devices"
until grep -q ready devices.log; do kill -0 $devices || { cat devices.log; exit 1; }; sleep 0.2; done
LD_PRELOAD=$repo/bin/Devices/libptyshim.so mono "$repo/bin/BelsaTia/BelsaTia.exe"
