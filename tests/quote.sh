# Runs FX1.exe as a user would against the stand-in quote site and checks what it prints.
python3 stubs/quote-site.py 8071 2>/dev/null & site=$!
trap 'kill $site' EXIT
sleep 1
export http_proxy=http://127.0.0.1:8071 LC_ALL=C
pass=0 fail=0
result() { if [ $1 = 0 ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $2"; fi; }
out=$(mono FX1.exe EURUSD USDJPY GBPUSD XXXUSD)
for line in 'EURUSD 1.085 2[0-9-]*T.*' 'USDJPY 151.25 2[0-9-]*T.*' 'GBPUSD 0 2[0-9-]*T.*' 'XXXUSD 0 0001-01-01T00:00:00'; do
    echo "$out" | grep -qx "$line"; result $? "$line"
done
LC_ALL=de_DE.UTF-8 mono FX1.exe EURUSD | grep -q '^EURUSD 1,085 2'; result $? 'comma-decimal locale'
mono FX1.exe '' 2>/dev/null; [ $? != 0 ]; result $? 'empty pair code fails'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
