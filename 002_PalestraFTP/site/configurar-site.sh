#!/usr/bin/env bash
# Sets up the site of PalestraFTP on this machine, as its installer would: MariaDB with
# palestra.sql, vsftpd on 127.0.0.1:21 with its FTP user and folders, palestra.cfg and capa.jpg
# on the FTP folder, and the registry values of the current user. Run as root; run twice, it
# leaves the same state.
set -euo pipefail
cd "$(dirname "$0")"

valor() { grep "^$1:" palestra.cfg | cut -d: -f2 | tr -d ' \r'; }
BASE_BD=$(valor BaseBD | base64 -d)
USUARIO_BD=$(valor UsuarioBD | base64 -d)
SENHA_BD=$(valor SenhaBD | base64 -d)
USUARIO_FTP=$(valor UsuarioFTP | base64 -d)
SENHA_FTP=$(valor SenhaFTP | base64 -d)
RAIZ_FTP=/srv/palestraftp

# MariaDB
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe --user=mysql >/dev/null 2>&1 &)
    for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb < palestra.sql
mariadb <<SQL
CREATE USER IF NOT EXISTS '$USUARIO_BD'@'127.0.0.1' IDENTIFIED BY '$SENHA_BD';
ALTER USER '$USUARIO_BD'@'127.0.0.1' IDENTIFIED BY '$SENHA_BD';
GRANT ALL PRIVILEGES ON $BASE_BD.* TO '$USUARIO_BD'@'127.0.0.1';
SQL

# FTP user and folders: config (palestra.cfg, capa.jpg), palestras (RotaPalestra), app (PalestraFTPApp)
id "$USUARIO_FTP" >/dev/null 2>&1 || useradd -d "$RAIZ_FTP" -s /bin/sh "$USUARIO_FTP"
echo "$USUARIO_FTP:$SENHA_FTP" | chpasswd
rm -rf "$RAIZ_FTP"
mkdir -p "$RAIZ_FTP/config" "$RAIZ_FTP/palestras" "$RAIZ_FTP/app"
cp palestra.cfg capa.jpg "$RAIZ_FTP/config/"
chown -R "$USUARIO_FTP:$USUARIO_FTP" "$RAIZ_FTP"

# vsftpd, each user locked in its home
mkdir -p /var/run/vsftpd/empty
cat > /etc/vsftpd.palestra.conf <<CONF
listen=YES
listen_address=127.0.0.1
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chroot_local_user=YES
allow_writeable_chroot=YES
pasv_address=127.0.0.1
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
CONF
pkill -x vsftpd || true
sleep 1
vsftpd /etc/vsftpd.palestra.conf

# Registry of the current user (Mono keeps it under ~/.mono/registry)
csharp -e "var r = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"SOFTWARE\\EVBELIO\");
r.SetValue(\"UsuarioFTP\", \"$(valor UsuarioFTP)\"); r.SetValue(\"SenhaFTP\", \"$(valor SenhaFTP)\");
r.SetValue(\"RotaFTP\", \"127.0.0.1/config/\"); r.Close();"
echo "Site configurado: MariaDB ($BASE_BD), vsftpd em 127.0.0.1:21 ($RAIZ_FTP)"
