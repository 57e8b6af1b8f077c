#!/usr/bin/env bash
# Starts ProXL: builds if needed, starts the stand-in servers when they exist, and opens the host
# window (stubs/ExcelHost) under Mono with the workbook given, else a new one.
set -euo pipefail
cd "$(dirname "$0")"
host=stubs/ExcelHost/bin/Debug/net48/ExcelHost.exe
if [ ! -f "$host" ] || [ -n "$(find 001_MSPrograms 002_ProXL stubs -newer "$host" -type f \( -name '*.cs' -o -name '*.csproj' -o -name '*.resx' \) -not -path '*/obj/*' -print -quit)" ]; then
    dotnet build ProXL.sln >/dev/null
fi
args=()
for a in "$@"; do args+=("$(realpath -m "$a")"); done
export MONO_IOMAP=all
exec mono "$host" "${args[@]}"
