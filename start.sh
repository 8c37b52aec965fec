#!/usr/bin/env bash
# Starts the updater on this kind of machine: builds it, starts the device stand-in behind socat
# on a pseudo-terminal (one update session at a time, in a loop), lists that pseudo-terminal as
# an FTDI serial port for the WMI stand-in, and runs the program with the serial-lines shim
# preloaded. What it started stops when the window closes.
set -e
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/serial-lines.so stubs/serial-lines.c -ldl
mcs -out:stubs/bin/Master9Device.exe stubs/Master9Device.cs
dotnet build src
port=$PWD/stubs/bin/master9-port
while true
do
    socat pty,raw,echo=0,link="$port",wait-slave EXEC:"mono $PWD/stubs/bin/Master9Device.exe $PWD/stubs/bin/master9-image"
done &
device=$!
trap 'kill $device $(pgrep -P $device)' EXIT
printf 'root\\WMI\tMSSerial_PortName\tInstanceName=FTDIBUS\\VID_0403+PID_6001+M9STANDIN\\0000_0\tPortName=%s\n' "$port" > stubs/bin/wmi-instances
printf 'root\\cimv2\tWin32_PnPEntity\tDeviceID=FTDIBUS\\VID_0403+PID_6001+M9STANDIN\\0000\tManufacturer=FTDI\n' >> stubs/bin/wmi-instances
export WMI_INSTANCES=$PWD/stubs/bin/wmi-instances
echo "The device stand-in is on $port; what it is sent goes into stubs/bin/master9-image."
LD_PRELOAD=$PWD/stubs/bin/serial-lines.so mono src/bin/Debug/net48/Master9_updater.exe
