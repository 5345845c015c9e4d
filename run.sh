#!/usr/bin/env bash
# Builds the site when needed, makes its database from the schema when it is missing, and serves
# it at http://127.0.0.1:$PORT/ (fastcgi-mono-server4 behind nginx) until Ctrl-C.
#   PORT       web port (default 8080)
#   FCGI_PORT  port between nginx and the Mono server (default PORT+1000)
#   SITE       site folder to serve (default 002_Mimetia/src/Web; the tests serve a copy)
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
WEB="$ROOT/002_Mimetia/src/Web"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
SITE=$(cd "${SITE:-$WEB}" && pwd)

# build when a source is newer than the assembly
DLL="$WEB/bin/Mimetia.dll"
if [ ! -f "$DLL" ] || [ -n "$(find "$ROOT/Mimetia.csproj" "$ROOT"/00*/src "$ROOT/stubs" -name '*.cs*' -newer "$DLL" -print -quit)" ]; then
  dotnet build "$ROOT/Mimetia.csproj" -nologo -v quiet
fi
if [ "$SITE" != "$WEB" ]; then
  mkdir -p "$SITE/bin" && cp -a "$WEB/bin/." "$SITE/bin/"
fi

# database file named in Web.config, made from the schema when missing
DB=$(sed -n 's/.*key="Jalrirex_DataBase" value="\([^"]*\)".*/\1/p' "$SITE/Web.config")
[ -f "$SITE/$DB" ] || sqlite3 "$SITE/$DB" < "$SITE/App_Data/Mimetia.sql"

RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
$( [ "$(id -u)" = 0 ] && echo "user root;" )
daemon off;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events { worker_connections 256; }
http {
  access_log off;
  include /etc/nginx/mime.types;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  client_max_body_size 10m;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    index index.aspx;
    # news items are linked as d<News_ID>.aspx
    rewrite ^/News/d([0-9]+)\.aspx\$ /News/NewsDetails.aspx?News_Id=\$1 last;
    # folders that IIS keeps from the web (Mono would serve them)
    location ~* ^/(bin|App_Data)/ { return 404; }
    # plain files that IIS serves itself (images, style sheets, scripts, .htm) come from the folder
    location ~* \.(gif|jpe?g|png|bmp|ico|css|js|html?)\$ { }
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      # the Host header as sent, port and all, as IIS gives it: the pages build links from it
      fastcgi_param HTTP_HOST \$http_host;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

pids=()
stop() { trap - INT TERM EXIT; kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; rm -rf "$RUN"; }
trap stop INT TERM EXIT
fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:"$FCGI_PORT" &
pids+=($!)
nginx -c "$RUN/nginx.conf" -p "$RUN" &
pids+=($!)
echo "Mimetia: http://127.0.0.1:$PORT/ (Ctrl-C stops it)"
wait -n
