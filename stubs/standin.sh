#!/bin/sh
# Windowsのプログラムの代わりに置くスタブです。OpenPathの一部ではありません。
# (A stand-in for a Windows program or the Run dialog; no part of OpenPath.)
# 呼ばれた名前と引数を1行表示して終了コード0で終わる
echo "[$(basename "$0")] $*"
