#!/bin/sh
# Installs the Debian packages the program needs.
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx postgresql openssl
