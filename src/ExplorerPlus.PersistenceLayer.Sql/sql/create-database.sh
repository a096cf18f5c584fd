#!/bin/bash
# Installs MariaDB if needed (as root), starts it, creates the database explorerplus and its user,
# and loads schema.sql (which empties the store). The program's and the tests' config files name
# this database.
set -euo pipefail
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start >/dev/null
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS explorerplus DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'explorerplus'@'localhost' IDENTIFIED BY 'explorerplus';
GRANT ALL PRIVILEGES ON explorerplus.* TO 'explorerplus'@'localhost';
SQL
mysql explorerplus < "$(dirname "$0")/schema.sql"
