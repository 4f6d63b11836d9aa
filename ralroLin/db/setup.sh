#!/bin/sh
# Stand-in for the maker's DB installer (the program the login's DB button starts), which is not
# rebuilt: installs MariaDB from Debian if missing, starts it, creates the local database
# `ertech_erp` from ertech_erp.sql and lets the program's default DB settings (frmLogin.check_db_setting:
# id root, its default password, localhost:3306 over TCP) in. Idempotent; run as root, non-interactive.
set -e
cd "$(dirname "$0")"
PW='<LOCAL_DB_PASSWORD>'

if ! command -v mysqld >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi

mysql -e "CREATE DATABASE IF NOT EXISTS ertech_erp DEFAULT CHARSET utf8mb4;"
mysql ertech_erp < ertech_erp.sql      # CREATE TABLE IF NOT EXISTS: adds missing tables, keeps data

mysql <<SQL
ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('$PW');
CREATE USER IF NOT EXISTS root@'127.0.0.1' IDENTIFIED BY '$PW';
CREATE USER IF NOT EXISTS root@'::1' IDENTIFIED BY '$PW';
GRANT ALL PRIVILEGES ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO root@'::1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
SQL
echo "ertech_erp ready (root@localhost:3306)"
