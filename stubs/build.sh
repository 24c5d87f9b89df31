#!/usr/bin/env bash
# Builds the stand-ins in this folder into each folder given (the program's output folder and
# the tests' copy of it).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
for dir in "$@"; do
    mkdir -p "$dir"
    gcc -shared -fPIC -O2 -o "$dir/libkernel32.so" "$here/kernel32.c"
    gcc -shared -fPIC -O2 -o "$dir/libUSER32.DLL.so" "$here/user32.c"
    gcc -shared -fPIC -O2 -o "$dir/libuxtheme.so" "$here/uxtheme.c"
    # The engine stand-in, one program under both engine names.
    mcs -nologo -out:"$dir/eddypro_rp.exe" "$here/engine.cs"
    cp "$dir/eddypro_rp.exe" "$dir/eddypro_fcc.exe"
done
