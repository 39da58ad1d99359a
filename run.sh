#!/usr/bin/env bash
# Builds and runs the Web API on this machine: MariaDB + fastcgi-mono-server4 + nginx, all on 127.0.0.1.
#   ./run.sh start   build, start a fresh stack (database recreated from db/*.sql), print the base URL
#   ./run.sh stop    stop what start started
#   ./run.sh test    build, start a fresh stack, run the tests in tests/, stop the stack
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
HTTP_PORT="${HTTP_PORT:-8016}"
FCGI_PORT="${FCGI_PORT:-9016}"
DB_PORT="$(grep -o 'Port=[0-9]*' "$ROOT/src/Web.config" | head -1 | cut -d= -f2)"
SOCK="$RUN/mysqld.sock"
export MONO_IOMAP=all

stop() {
  for name in nginx fastcgi mysqld; do
    if [ -f "$RUN/$name.pid" ]; then
      pid="$(cat "$RUN/$name.pid")"
      kill "$pid" 2>/dev/null || true
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
      rm -f "$RUN/$name.pid"
    fi
  done
}

start() {
  stop
  mkdir -p "$RUN/log" "$RUN/mail" "$RUN/sms"
  dotnet build "$ROOT/src/WebApi.csproj" -nologo -v q
  if [ ! -d "$RUN/db/mysql" ]; then
    mariadb-install-db --no-defaults --datadir="$RUN/db" --user=root --auth-root-authentication-method=socket > "$RUN/log/db-install.log"
  fi
  mariadbd --no-defaults --datadir="$RUN/db" --socket="$SOCK" --port="$DB_PORT" --bind-address=127.0.0.1 \
    --pid-file="$RUN/mysqld.pid" --user=root --skip-log-bin --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci > "$RUN/log/mysqld.log" 2>&1 &
  for _ in $(seq 100); do mariadb-admin --no-defaults --socket="$SOCK" ping >/dev/null 2>&1 && break; sleep 0.2; done
  mariadb --no-defaults --socket="$SOCK" -e "DROP DATABASE IF EXISTS jdzj; CREATE DATABASE jdzj;
    CREATE USER IF NOT EXISTS 'jdzj'@'127.0.0.1' IDENTIFIED BY 'jdzj'; GRANT ALL ON jdzj.* TO 'jdzj'@'127.0.0.1';"
  cat "$ROOT/db/schema.sql" "$ROOT/db/data.sql" | mariadb --no-defaults --socket="$SOCK" --default-character-set=utf8mb4 jdzj

  nohup fastcgi-mono-server4 /applications=/:"$ROOT/src/",/stubs:"$ROOT/stubs/" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
    /logfile="$RUN/log/fastcgi.log" > "$RUN/log/fastcgi.out" 2>&1 &
  echo $! > "$RUN/fastcgi.pid"
  cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/log/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/log/nginx-access.log;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
  nohup nginx -c "$RUN/nginx.conf" -p "$RUN" > "$RUN/log/nginx.out" 2>&1 &
  for _ in $(seq 120); do
    curl -sf -o /dev/null -X POST -H 'Content-Length: 0' "http://127.0.0.1:$HTTP_PORT/api/About/About" && break
    sleep 1
  done
  echo "http://127.0.0.1:$HTTP_PORT"
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  test)
    start
    trap stop EXIT
    JDZJ_BASE_URL="http://127.0.0.1:$HTTP_PORT" JDZJ_DB_PORT="$DB_PORT" dotnet test "$ROOT/tests" -nologo
    ;;
  *) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
