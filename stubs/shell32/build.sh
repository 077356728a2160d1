#!/bin/sh
# Builds libfenvavikshell.so, which fenvavik.utils.dll.config maps Shell32.dll and User32.dll to
# under Mono. Usage: build.sh [output folder] (default: this folder).
set -e
out="${1:-$(dirname "$0")}"
gcc -shared -fPIC -O2 -o "$out/libfenvavikshell.so" "$(dirname "$0")/shell32.c"
