#!/bin/bash
# Builds the handler and runs it from stubs/ as a ClickOnce link would, in a terminal, a key on its input.
cd "$(dirname "$0")/../stubs" || exit 1
dotnet build ../src -v q -nologo || exit 1
out=$(mktemp -d)
run() { echo x | ACTIVATION_URI="$2" script -qec ../src/bin/Debug/net10.0/ProtocolHandler /dev/null > "$out/$1"; }
run trg1 'http://localhost/Handler.application?instanceType=Trg1&id=7' &
run none '' &
run trg2 'http://localhost/Handler.application?instanceType=Trg2' &
wait
pass=0 fail=0
has() { if grep -qF -- "$2" "$out/$1"; then ((pass++)); else echo "FAIL $1: no $2"; ((fail++)); fi; }
lacks() { if grep -qF -- "$2" "$out/$1"; then echo "FAIL $1: $2"; ((fail++)); else ((pass++)); fi; }
has trg1 '->QueryStringParameter:instanceType=Trg1&id=7'
lacks none '->QueryString'
has trg1 'TargetApplication1: instanceType=Trg1&id=7'
lacks trg2 'TargetApplication1:'
echo "$pass passed, $fail failed"
((fail == 0))
