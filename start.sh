#!/usr/bin/env bash
# Starts ProXL: builds if needed, starts the stand-in servers (stubs/Services, port 8765, the
# address in MS.Programs' settings), and opens the host window (stubs/ExcelHost) under Mono with the
# workbook given, else a new one.
set -euo pipefail
cd "$(dirname "$0")"
host=stubs/ExcelHost/bin/Debug/net48/ExcelHost.exe
services=stubs/Services/bin/Debug/net48/Services.exe
if [ ! -f "$host" ] || [ ! -f "$services" ] || [ -n "$(find 001_MSPrograms 002_ProXL stubs -newer "$host" -type f \( -name '*.cs' -o -name '*.csproj' -o -name '*.resx' -o -name '*.xml' \) -not -path '*/obj/*' -not -path '*/bin/*' -print -quit)" ]; then
    dotnet build ProXL.sln >/dev/null
fi
args=()
for a in "$@"; do args+=("$(realpath -m "$a")"); done
export MONO_IOMAP=all
mono "$services" 8765 &
services_pid=$!
trap 'kill $services_pid 2>/dev/null' EXIT
mono "$host" "${args[@]}"
