#!/usr/bin/env bash
# Part of the server stand-in: makes a throwaway CA and a localhost certificate signed by it for
# the https stand-in on port $2 (8443 by default), put where Mono's HttpListener looks for it
# under the folder $1, and trusts the CA for programs run with HOME=$1.
set -eu
home=$1
port=${2:-8443}
mkdir -p "$home/.config/.mono/httplistener"
cd "$home"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 2 -subj "/CN=Stand-in CA" 2>/dev/null
# Mono misreads a .pvk key when one of its parts is a byte short (a leading zero), so the key is
# made again until every part has its full length.
until openssl rsa -in localhost.key -traditional 2>/dev/null | openssl asn1parse 2>/dev/null | awk '/INTEGER/ { match($0, / l= *[0-9]+/); n++; l[n] = substr($0, RSTART + 3, RLENGTH - 3) + 0 } END { exit !(l[4] >= 256 && l[7] >= 128 && l[8] >= 128 && l[9] >= 128) }'; do
    openssl req -newkey rsa:2048 -nodes -keyout localhost.key -out localhost.csr -subj "/CN=localhost" 2>/dev/null
done
echo "subjectAltName=DNS:localhost" > localhost.ext
openssl x509 -req -in localhost.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 2 -extfile localhost.ext -out localhost.pem 2>/dev/null
openssl x509 -in localhost.pem -outform DER -out ".config/.mono/httplistener/$port.cer"
openssl rsa -in localhost.key -outform PVK -pvk-none -out ".config/.mono/httplistener/$port.pvk" 2>/dev/null
HOME=$home cert-sync --quiet --user ca.pem
