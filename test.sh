#!/bin/bash
# Starts the site and tests the page.
cd "$(dirname "$0")"
./run.sh || exit 1
P=http://127.0.0.1:8080/PaymentGateway/RequestUPIRazorPay.aspx
LOG=src/SYRINEX_PaymentGateway_BE_Codes-netcore/App_Data/Logs/PG_$(date +%Y%m%d).log
for i in $(seq 60); do curl -sf $P >/dev/null && break; sleep 2; done
pass=0 fail=0
check() { if $1; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
get() { H=$(curl -sf "$P?QS=$(python3 -c 'import sys,urllib.parse as u;print(u.quote(u.quote(sys.argv[1],safe=""),safe=""))' "$1")" "${@:2}"); }
has() { grep -qF -- "$1" <<<"$H"; }
sql() { mysql -N -e "SELECT $1 FROM PaymentGateway.RazorpayRequest $2"; }
row() { [ "$(sql "CONCAT_WS('#',OrderId,RequestString,RefNo,BankId,ProductId)" "WHERE OrderId='$O'")" = "$O#$F#R$O#HDFC#P18" ]; }
val() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$H"; }

O=order_$(date +%s%N)
F="R$O||me@upi|10.29|55501||HDFC |https://rzp.test/pay||https://gw.test/ret||CL9||a@b.in|99999|$O|BC|UPI|P18|IFSC1|Bank N|Prod21"
get "$F"
first_request() {
    has 'action="https://rzp.test/pay"' && has 'name="amount" value="1029"' && has "name=\"order_id\" value=\"$O\"" &&
    has 'name="prefill[vpa]" value="me@upi"' && has "name=\"callback_url\" value=\"https://gw.test/ret?order_id=$O\"" &&
    has 'name="notes[Client Id]" value="CL9"' && row && grep -qF "$F" $LOG
}
check first_request

get "$F" --data-urlencode "__VIEWSTATE=$(val __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(val __EVENTVALIDATION)"
postback() { has 'id="hidPostBack" type="hidden" value="0"' && has 'name="order_id" value=""' && row; }
check postback

N=$(sql "COUNT(*)")
get "R$O|me@upi|10.29"
too_few_fields() {
    has '</html>' && has 'name="order_id" value=""' && [ "$(sql "COUNT(*)")" = $N ] &&
    grep -A1 -F "R$O|me@upi|10.29 " $LOG | grep -q IndexOutOfRangeException
}
check too_few_fields

echo "$pass passed, $fail failed"
[ $fail = 0 ]
