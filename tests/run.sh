#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb. Ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build DesktopCalendar.slnx -nologo -v q || exit 1
runner="$(dotnet nuget locals global-packages --list | sed 's/^[^/]*//')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
home=$(mktemp -d)
log=$(mktemp)
XDG_CONFIG_HOME="$home" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x900x24" \
    mono "$runner" bin/DesktopCalendar.Tests.dll -noshadow -parallel none | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$log" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
rm -rf "$home" "$log"
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ -n "$summary" ] && [ "$status" -eq 0 ] && [ "${failed:-1}" -eq 0 ] && [ "${errors:-1}" -eq 0 ]
