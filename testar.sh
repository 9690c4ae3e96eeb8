#!/usr/bin/env bash
# Installs what PalestraFTP needs, sets up the site on this machine (MariaDB and vsftpd on
# 127.0.0.1), starts Xvfb when there is no display, builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

PACOTES="mono-complete xvfb vsftpd mariadb-server"
if ! dpkg -s $PACOTES >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PACOTES
fi

bash 002_PalestraFTP/site/configurar-site.sh

if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    pgrep -f "Xvfb :99" >/dev/null || (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
    sleep 2
fi
export MONO_IOMAP=all USERPROFILE="${USERPROFILE:-$HOME}"

dotnet test PalestraFTP.sln
