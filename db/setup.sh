#!/bin/sh
# Starts MariaDB if it is not running, then makes the database mitenex afresh from db/*.sql
# with the application user that the configs name.
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/tmp/mysqld.log 2>&1 &)
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<SQL
DROP DATABASE IF EXISTS mitenex;
CREATE DATABASE mitenex CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'mitenex'@'127.0.0.1' IDENTIFIED BY 'mitenex';
GRANT ALL ON mitenex.* TO 'mitenex'@'127.0.0.1';
SQL
for f in *.sql; do mysql -uroot mitenex < "$f"; done
