#!/bin/sh
# Builds the site and serves it on http://127.0.0.1:$PORT/ (8080 by default): Mono's FastCGI
# server runs src/, nginx stands in front of it. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
dotnet build src
mkdir -p src/App_Data
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN;
    fastcgi_temp_path $RUN;
    proxy_temp_path $RUN;
    uwsgi_temp_path $RUN;
    scgi_temp_path $RUN;
    server {
        listen 127.0.0.1:$PORT;
        root $PWD/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
FASTCGI=$!
trap 'kill $FASTCGI 2>/dev/null; rm -rf "$RUN"' EXIT INT TERM
nginx -p "$RUN" -c "$RUN/nginx.conf"
