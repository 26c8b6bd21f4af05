#!/bin/sh
# Starts the site on http://127.0.0.1:$PORT/ (8080 when unset) and leaves it running.
: ${PORT:=8080} ${FCGI_PORT:=9000}
cd "$(dirname "$0")/src/WebTutorialBlog"
run=/tmp/webtutorialblog-$PORT
[ -f App_Data/webBlog.db ] || sqlite3 App_Data/webBlog.db < App_Data/schema.sql
mkdir -p $run/logs
sed "s/FCGI_PORT/$FCGI_PORT/; s/PORT/$PORT/" ../../nginx.conf > $run/nginx.conf
fastcgi-mono-server4 /applications=/:$PWD /socket=tcp:127.0.0.1:$FCGI_PORT > $run/mono.log 2>&1 &
echo $! > $run/mono.pid
nginx -p $run -c $run/nginx.conf > $run/nginx.log 2>&1 &
echo $! > $run/nginx.pid
