#!/usr/bin/env bash
# Stand-in for the Arduino that drives the table (a device): a pseudo-terminal made by socat and
# linked in /dev/serial/by-id under a name that holds "Arduino", where getPortAutomatic finds it.
# It prints each command it receives on a line of its own, until it is stopped.
link=${1:-/dev/serial/by-id/usb-Arduino_Uno_stand-in-if00}
mkdir -p "$(dirname "$link")"
socat -u PTY,link="$link",raw,echo=0 STDOUT | while true; do
    # A command is what arrives before a pause; a timed-out read keeps the part it read.
    IFS= read -r -d '' -t 0.3 command
    status=$?
    [ -n "$command" ] && echo "$command"
    [ $status -eq 0 ] || [ $status -gt 128 ] || break
done
