lighttpd -D -f lighttpd.conf &
Failed=0
Check ( ) {
	Got=$( curl -sD /tmp/jsontestweb.head --retry 5 --retry-connrefused -m 30 "localhost:8080/AJAXResponse.aspx$1" | sed 's/"[0-9-]*T[0-9:]*"/DATE/' )
	[ "$( sed -n 's/^Expires://p' /tmp/jsontestweb.head | date -f - +%s )" -lt $( date +%s ) ] || Got="$Got unexpired"
	[ "$2" ] && Want='{"a":DATE, "b":"\\some '"'"' \" string", "c":null, "d":2.3, "e":'"$2, \"f\":[$2, $2, $2, null]}" || Want=
	[ "$Got" = "$Want" ] || { : $((Failed+=1)); echo "FAIL $1: $Got"; }
}
Check ?what=date '{"Id":1, "Number":2}'
Check '?what=date&parameter=MarkedFields' '{"Id":1}'
Check
kill $!
echo "$((3-Failed)) passed, $Failed failed"
[ $Failed = 0 ]
