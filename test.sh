#!/usr/bin/env bash
cd "$(dirname "$0")"
rm -f src/App_Data/RenvoRa.db
setsid ./run.sh > run.log 2>&1 &
site=$!
trap 'kill -- -$site' EXIT
B=http://127.0.0.1:8080
for i in $(seq 300); do curl -sf -o /dev/null $B && break; sleep 1; done
pass=0 fail=0
check() {
    [[ $(curl -sL "${@:3}" | tr -d '\n') =~ ${2#!} ]]
    if [[ $?$2 =~ ^(0[^!]|1!) ]]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi
}
check home '"/Home/Bakery".*"/Home/Store".*"/Home/Offers".*"/Home/Subscribe".*"/Home/About".*"/Home/Contact".*"/Cart".*"/Admin"' $B
for p in About Contact Offers; do check $p "<h1>$p" $B/Home/$p; done
check bakery 'dept=1&categ=1">Breads.*categ=3">Pastries' $B/Home/Bakery
check "bakery is dept 1" '!Groceries' $B/Home/Bakery
check store 'dept=2&categ=4">Groceries' $B/Home/Store
check subscribe 'name="Profession"' -d FirstName=Ann -d Profession=Baker $B/Home/AddCustomer
check customers 'Ann.*Baker.*/Admin/Edit/1.*/Admin/Delete/1' $B/Admin/ViewAllCustomers
check edit 'name="Id" type="hidden" value="1".*value="Ann"' $B/Admin/Edit/1
check save '>Bob<.*Cook' -d Id=1 -d FirstName=Bob -d Profession=Cook $B/Admin/Save
check delete '!Bob' $B/Admin/Delete/1
check error '<h1>Error' $B/Admin/Edit/999
check "login form" '"/Admin/Login".*name="username".*name="password"' $B/Admin
check "add user" 'name="Designation"' -d UserName=sam -d Password=pw -d Role=boss $B/Admin/AddUser
check users 'sam.*boss' $B/Admin/ViewUsers
check login '"/Admin/ViewAllCustomers".*"/Admin/ViewUsers".*"/Admin/ViewItems".*"/Admin/Register".*"/Admin/RegItem".*"/Admin/UploadImg"' -d username=sam -d password=pw $B/Admin/Login
check "wrong password" 'Wrong User Name or Password' -d username=sam -d password=no $B/Admin/Login
for n in Rye Bagel; do check "add item $n" 'name="Category"' -d Name=$n -d Dept=1 -d Category=1 $B/Admin/AddItem; done
check items 'Rye.*Bagel' $B/Admin/ViewItems
check "category items by name" 'categ=2">Cakes.*Bagel.*AddToCart\?id=2&dept=1&categ=1.*Rye' "$B/Home/ShowItems?dept=1&categ=1"
check "other category" '!Bagel' "$B/Home/ShowItems?dept=1&categ=2"
check "add to cart" Bagel -c /tmp/c "$B/Cart/AddToCart?id=2&dept=1&categ=1"
check "cart per visitor" '!Bagel' $B/Cart
check cart 'Bagel <a href="/Cart/RemoveToCart/2"' -b /tmp/c $B/Cart
check "remove from cart" '!Bagel' -b /tmp/c $B/Cart/RemoveToCart/2
echo uploaded > /tmp/t.txt
check upload 'type="file"' -F file=@/tmp/t.txt $B/Admin/UploadImg
check "image served" '^uploaded$' $B/Images/t.txt
echo "$pass passed, $fail failed"
[ $fail = 0 ]
