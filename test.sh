#!/usr/bin/env bash
# Starts the service and checks each job of AandroidConversionsController over HTTP.
cd "$(dirname "$0")"
tmp=$(mktemp -d)
bash start.sh > "$tmp/start.log" 2>&1 &
service=$!
trap 'kill $service; wait; rm -rf "$tmp"' EXIT
url=http://127.0.0.1:8080/api/AandroidConversions
for i in $(seq 90); do curl -sf "$url" > /dev/null && break; sleep 2; done
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi
}
call() {
    curl -s -o "$tmp/body" -D "$tmp/headers" -w '%{http_code}' -H 'Content-Type: application/json' "$@"
}

check "create" "$(call -X POST -d '{}' "$url")" 201
id=$(sed 's/[^0-9]//g' "$tmp/body")
check "create Location" "$(tr -d '\r' < "$tmp/headers" | sed -n 's/^Location: //p')" "$url/$id"
check "list" "$(call "$url") $(grep -c "{\"id\":$id}" "$tmp/body")" "200 1"
check "read" "$(call "$url/$id") $(cat "$tmp/body")" "200 {\"id\":$id}"
check "update" "$(call -X PUT -d "{\"id\":$id}" "$url/$id")" 204
check "update with another body id" "$(call -X PUT -d "{\"id\":$((id + 1))}" "$url/$id")" 400
check "create with a body that doesn't bind" "$(call -X POST -d '{"id":"x"}' "$url")" 400
check "delete" "$(call -X DELETE "$url/$id") $(cat "$tmp/body")" "200 {\"id\":$id}"
check "read a deleted id" "$(call "$url/$id")" 404
check "delete a deleted id" "$(call -X DELETE "$url/$id")" 404

[ "$failed" = 0 ] || tail -n 30 "$tmp/start.log"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
