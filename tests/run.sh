#!/usr/bin/env bash
# Builds ConsoleApp8 and runs each job of the real exe under mono, in a fresh folder.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -v q -nologo || exit 1
exe=$PWD/src/bin/Debug/net48/ConsoleApp8.exe
list='6d 61 72 69 61 System.Diagnostics.Process (ConsoleApp8) .txt'
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
fresh() {
  cd "$(mktemp -d -p "$tmp")" || exit 1
  for s in a b c; do printf '#!/bin/sh\ntouch %s.ran\n' $s > $s.sh; chmod +x $s.sh; done
}

fresh; printf '!%s/a.sh\n%s/c.sh\n!%s/b.sh\n' "$PWD" "$PWD" "$PWD" > "$list"
mono "$exe"
for i in $(seq 20); do [ -e a.ran ] && [ -e b.ran ] && break; sleep 0.25; done
check "launch the ! entries, skip the rest" '[ -e a.ran ] && [ -e b.ran ] && [ ! -e c.ran ]'

fresh; mono "$exe"
check "report a missing list file" 'grep -q "^version: " Output.txt && grep -q "Are you sure that the file" Output.txt'

fresh; echo earlier > Output.txt; printf '!%s/none\n' "$PWD" > "$list"; mono "$exe"
check "report an entry that can't start, appended" 'head -1 Output.txt | grep -qx earlier && grep -q "^Error message: " Output.txt'

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
