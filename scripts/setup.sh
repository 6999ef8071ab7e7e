#!/usr/bin/env bash
# Installs the Debian packages that the build, the programs and the tests need (once).
set -e
PKGS="mono-complete xvfb xauth mariadb-server mariadb-client unixodbc odbc-mariadb cups cups-client cups-bsd printer-driver-cups-pdf poppler-utils python3-aiosmtpd openssl xdg-utils mupdf"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
