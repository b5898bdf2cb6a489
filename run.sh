#!/bin/bash
# Starts MariaDB, loads the schema, builds the site and serves it with mono's FastCGI server behind nginx.
set -e
cd "$(dirname "$0")"
W=$PWD/src/SYRINEX_PaymentGateway_BE_Codes-netcore
service mariadb start >/tmp/pg-mariadb.log 2>&1
mysql < src/schema.sql
dotnet build "$W/PaymentGateway.csproj" >/tmp/pg-build.log || { cat /tmp/pg-build.log; exit 1; }
pkill -f 'fastcgi-mono-server4|nginx.conf' || true
sleep 1
fastcgi-mono-server4 /applications=/:$W /socket=tcp:127.0.0.1:9000 >/tmp/pg-fastcgi.log 2>&1 &
nginx -c "$PWD/nginx.conf" >/tmp/pg-nginx.log 2>&1
echo "http://127.0.0.1:8080/PaymentGateway/RequestUPIRazorPay.aspx?QS=..."
