#!/bin/bash
# Serves the site on http://127.0.0.1:PORT/ (8080 unless given) until stopped: fastcgi-mono-server4
# runs the application and nginx passes it the requests. ROOT names another web root than src/.
# Each missing App_Data/*.db is made from its .sql first.
cd "$(dirname "$0")"
port=${1:-8080}
fastcgi=$((port + 1000))
root=$(realpath "${ROOT:-src}")
for sql in "$root"/App_Data/*.sql; do
    [ -f "${sql%.sql}.db" ] || sqlite3 "${sql%.sql}.db" < "$sql"
done
run=$(mktemp -d) && chmod 755 "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$port;
        root $root;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fastcgi;
        }
    }
}
CONF
LD_LIBRARY_PATH="$root/bin" fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fastcgi & mono=$!
nginx -c "$run/nginx.conf" & web=$!
trap 'kill $mono $web 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait $web
