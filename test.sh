#!/usr/bin/env bash
# The whole test suite: the program against the Smart API stand-in, then with nothing answering.
set -u
pass=0 fail=0
check() { # name, expected, printed
    if [ "$3" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: printed '$3'"; fi
}
run() { dotnet run --no-build --project src/CancelALL/CancelALL; }
dotnet build src/CancelALL/CancelALL || exit 1
dotnet run stubs/SmartApi.cs -- 1001 1002 &
stub=$!
for i in $(seq 120); do ss -uln | grep -q '127.0.0.1:5556 ' && break; sleep 1; done
check cancel "Cancel 1001,1002" "$(run)"
kill $stub; wait $stub
check timeout "Timeout" "$(run)"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
