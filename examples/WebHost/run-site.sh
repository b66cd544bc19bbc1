#!/bin/bash
# The host's part for the Web Forms / asmx code (IIS isn't here): serves a site folder with nginx and
# fastcgi-mono-server4 on loopback until Ctrl-C (or SIGTERM), then stops both.
# usage: run-site.sh SITE_DIR [PORT] [VPATH]   (PORT defaults to 8080; FastCGI listens on PORT+1000;
# VPATH, the site's virtual path, defaults to /)
set -e
SITE_DIR="$(cd "${1:?usage: run-site.sh SITE_DIR [PORT] [VPATH]}" && pwd)"
PORT="${2:-8080}"
VPATH="${3:-/}"
FCGI_PORT=$((PORT + 1000))
RUN_DIR="$(mktemp -d /tmp/run-site.XXXXXX)"
mkdir -p "$RUN_DIR/temp"

cat > "$RUN_DIR/nginx.conf" <<CONF
worker_processes 1;
daemon off;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_body_temp_path $RUN_DIR/temp/body;
    proxy_temp_path $RUN_DIR/temp/proxy;
    fastcgi_temp_path $RUN_DIR/temp/fastcgi;
    uwsgi_temp_path $RUN_DIR/temp/uwsgi;
    scgi_temp_path $RUN_DIR/temp/scgi;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            root $SITE_DIR;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF

fastcgi-mono-server4 /applications="$VPATH":"$SITE_DIR"/ /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN_DIR/fastcgi.log" 2>&1 &
FCGI_PID=$!
nginx -c "$RUN_DIR/nginx.conf" &
NGINX_PID=$!
stop() {
    kill $NGINX_PID $FCGI_PID 2>/dev/null || true
    wait 2>/dev/null || true
    rm -rf "$RUN_DIR"
}
trap 'stop; exit 0' INT TERM
echo "Serving $SITE_DIR on http://127.0.0.1:$PORT${VPATH%/}/ (Ctrl-C stops)"
wait $NGINX_PID
