#!/usr/bin/env bash
# Builds the web application and serves it on http://127.0.0.1:$PORT/ (8080 unless PORT says otherwise)
# until it is stopped: Mono's fastcgi-mono-server4 runs src/GridEditRowProblem behind nginx (nginx.conf).
set -u
cd "$(dirname "$0")"
dotnet build src/GridEditRowProblem -nologo -v q || exit 1

port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-$((port + 1))}
site=$PWD/src/GridEditRowProblem
run=$(mktemp -d)
sed -e "s|@RUN@|$run|g; s|@PORT@|$port|; s|@FASTCGI_PORT@|$fastcgi_port|; s|@ROOT@|$site|" nginx.conf > "$run/nginx.conf"

fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:$fastcgi_port &
fastcgi=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
web=$!
trap 'kill $web $fastcgi 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM

echo "Serving http://127.0.0.1:$port/ (stop with Ctrl+C)"
wait $web
