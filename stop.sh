#!/bin/bash
# Stops what start.sh started (PostgreSQL stays up).
cd "$(dirname "$0")"
RUN=run/${WEB_PORT:-8080}
[ -f $RUN/nginx.pid ] && kill "$(cat $RUN/nginx.pid)" 2>/dev/null
for p in $RUN/fastcgi.pids $RUN/stub.pid; do [ -f $p ] && kill $(cat $p) 2>/dev/null; rm -f $p; done
true
