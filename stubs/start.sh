#!/bin/sh
# Starts the program against the sensor stand-in: links a
# socat pty pair as the cable (the program's end as $EPS_PORT, offered in the start-up dialog),
# starts the stand-in on the other end (`analog` as the first argument starts it as the analog
# type), then the program through with-shim.sh. What it started stops when the program exits.
# Needs root for the link under /dev, and a built solution (dotnet build ElectricPotentialSensor.slnx).
set -e
cd "$(dirname "$0")/.."
PORT=${EPS_PORT:-/dev/ttyUSB9}
SENSOR_END=/tmp/eps-sensor-$$
socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link="$SENSOR_END" &
SOCAT=$!
while [ ! -e "$SENSOR_END" ]; do sleep 0.1; done
mono stubs/Sensor/bin/Debug/net48/SensorStandIn.exe "$SENSOR_END" "$@" &
SENSOR=$!
trap 'kill $SENSOR $SOCAT 2>/dev/null' EXIT
stubs/with-shim.sh mono ElectricPotentialSensor_SupportSoftware/bin/Debug/net48/ElectricPotentialSensor.exe
