#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:PORT/ (default 8080): makes App_Data/CALDARIO.db from
# App_Data/schema.sql when it is missing, then runs fastcgi-mono-server4 and nginx on loopback
# until stopped. Usage: start.sh [PORT] [SITE_DIR]   (SITE_DIR defaults to this folder's src/)
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-${PORT:-8080}}
site=$(cd "${2:-$here/src}" && pwd)
fcgi=$((port + 1))
[ -f "$site/bin/CALDARIO.dll" ] || { echo "build first: dotnet build $here/src/CALDARIO.csproj" >&2; exit 1; }
[ -f "$site/App_Data/CALDARIO.db" ] || sqlite3 "$site/App_Data/CALDARIO.db" < "$site/App_Data/schema.sql"
run=$(mktemp -d)
chmod 755 "$run"  # nginx workers (nobody when started as root) write large request bodies under it
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body; fastcgi_temp_path $run/fastcgi; proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
  client_max_body_size 20m;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port;
    root $site;
    charset utf-8;  # web.config's responseEncoding: the pages are UTF-8, which the FastCGI side leaves unsaid
    index Index.aspx;
    # Directories get their trailing slash here: the FastCGI side would leave the port out of that redirect.
    if (-d \$request_filename) { rewrite [^/]\$ \$uri/ permanent; }
    location / {
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi > "$run/fastcgi.log" 2>&1 &
fpid=$!
nginx -c "$run/nginx.conf" &
npid=$!
trap 'kill $fpid $npid 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "site on http://127.0.0.1:$port/ (logs in $run)"
wait $npid
