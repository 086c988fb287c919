#!/usr/bin/env bash
cd "$(dirname "$0")"
rm -f src/App_Data/RenvoRa.db
setsid ./run.sh > run.log 2>&1 &
site=$!
trap 'kill -- -$site' EXIT
B=http://127.0.0.1:8080
for i in $(seq 300); do curl -sf -o /dev/null $B/Home/Bakery && break; sleep 1; done
pass=0 fail=0
check() {
    [[ $(curl -sL "${@:3}" | tr -d '\n') =~ ${2#!} ]]
    if [[ $?$2 =~ ^(0[^!]|1!) ]]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi
}
check bakery 'dept=1&categ=1">Breads.*categ=3">Pastries' $B/Home/Bakery
check "bakery is dept 1" '!Groceries' $B/Home/Bakery
check store 'dept=2&categ=4">Groceries' $B/Home/Store
echo "$pass passed, $fail failed"
[ $fail = 0 ]
