#!/bin/bash
# 替身后台（stubs/UftServer）用的 MariaDB：缺则安装（apt），在本机启动，建库与用户，载入 uft.sql。
set -e
cd "$(dirname "$0")"
if [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server > /dev/null
fi
mysqladmin ping > /dev/null 2>&1 || service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS uft CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'uft'@'localhost' IDENTIFIED BY 'uft';
    CREATE USER IF NOT EXISTS 'uft'@'127.0.0.1' IDENTIFIED BY 'uft';
    GRANT ALL ON uft.* TO 'uft'@'localhost';
    GRANT ALL ON uft.* TO 'uft'@'127.0.0.1';"
mysql uft < uft.sql
