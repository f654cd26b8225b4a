#!/usr/bin/env bash
# setup.sh: installs what the Lib, its tests and its example run on, and prepares MariaDB; safe to run twice.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel libmono-system-windows-forms4.0-cil mariadb-server xvfb
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS galrifen;
CREATE USER IF NOT EXISTS 'galrifen'@'localhost' IDENTIFIED BY 'galrifen';
GRANT ALL PRIVILEGES ON galrifen.* TO 'galrifen'@'localhost';"
