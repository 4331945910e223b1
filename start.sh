#!/bin/bash
# Starts PostgreSQL (schema and sample data reloaded), the stand-in service of stubs/service,
# fastcgi-mono-server4 and nginx on 127.0.0.1, and prints the URL.
# Settings: WEB_PORT, FCGI_PORT, STUB_PORT, DB_NAME; files of a run go to run/$WEB_PORT.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
WEB_PORT=${WEB_PORT:-8080}; FCGI_PORT=${FCGI_PORT:-9000}; STUB_PORT=${STUB_PORT:-8089}
DB_NAME=${DB_NAME:-facturas}
RUN=$ROOT/run/$WEB_PORT
WEB_PORT=$WEB_PORT ./stop.sh >/dev/null 2>&1 || true
mkdir -p "$RUN/tmp" "$RUN/mail"
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -q -c \"CREATE ROLE facturas LOGIN PASSWORD 'facturas'\"" 2>/dev/null || true
su postgres -c "createdb -O facturas $DB_NAME" 2>/dev/null || true
PGPASSWORD=facturas psql -q -h 127.0.0.1 -U facturas -d $DB_NAME -v ON_ERROR_STOP=1 -f db/schema.sql -f db/data.sql >/dev/null
[ -f "$RUN/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Empresa Uno S.A." -keyout "$RUN/cert.key" -out "$RUN/cert.pem" 2>/dev/null
# Mono reads only the older PKCS#12 ciphers
openssl pkcs12 -export -in "$RUN/cert.pem" -inkey "$RUN/cert.key" -out "$RUN/cert.pfx" -passout pass:facturas -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
export MONO_IOMAP=all GX_CONNECTION_DEFAULT="Host=127.0.0.1;Port=5432;Database=$DB_NAME;Username=facturas;Password=facturas"
export GX_CONNECTION_COULDAPP=$GX_CONNECTION_DEFAULT GX_SETTING_CERTIFICATEPATH=$RUN/cert.pfx GX_SETTING_LOGFILE=$RUN/facturas.log GX_SETTING_MAILPICKUPDIRECTORY=$RUN/mail
export GX_SETTING_DGISERVICEURL=http://127.0.0.1:$STUB_PORT/dgi GX_SETTING_CLOUDSERVICEURL=http://127.0.0.1:$STUB_PORT/cloud
if [ -f stubs/service/bin/StubService.exe ]; then
  nohup mono stubs/service/bin/StubService.exe "$STUB_PORT" "$RUN/cert.pem" > "$RUN/stub.log" 2>&1 &
  echo $! > "$RUN/stub.pid"
fi
# One host per role: the first with the role of web.config, then one for each of EXTRA_ROLES
# (the tests use them) on the next ports.
i=0; SERVERS=""; rm -f "$RUN/fastcgi.pids"
for r in default ${EXTRA_ROLES:-}; do
  [ "$r" = default ] || export GX_SETTING_ROLID=$r
  nohup fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:$((FCGI_PORT+i)) > "$RUN/fastcgi$i.log" 2>&1 &
  echo $! >> "$RUN/fastcgi.pids"
  SERVERS="$SERVERS$(sed -e "s#@WEB_PORT@#$((WEB_PORT+i))#g" -e "s#@FCGI_PORT@#$((FCGI_PORT+i))#g" -e "s#@WEBROOT@#$ROOT/web#g" web/nginx.server.template)"
  i=$((i+1))
done
unset GX_SETTING_ROLID
awk -v s="$SERVERS" '{ if ($0 == "@SERVERS@") print s; else print }' web/nginx.conf.template | sed -e "s#@RUN@#$RUN#g" > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" -p "$RUN"
for i in $(seq 1 60); do
  curl -sf -o /dev/null "http://127.0.0.1:$WEB_PORT/notauthorized.aspx" && break
  sleep 1
done
echo "http://127.0.0.1:$WEB_PORT/wwfacturaelectronica.aspx?false"
