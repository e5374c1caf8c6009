#!/usr/bin/env bash
# 納品チェックの起動：ビルド済みのNouhin.exeを、その実行フォルダからmonoで起動する
set -eu
here="$(cd "$(dirname "$0")" && pwd)"
export MONO_IOMAP=all LANG=ja_JP.UTF-8
export TEMP="${TEMP:-$HOME/.nouhin/temp}"
mkdir -p "$TEMP"
cd "$here/src/bin/Debug/net48"
exec mono Nouhin.exe "$@"
