#!/usr/bin/env bash
# Stand-ins for the bank's SFTP server and the FTP server, on 127.0.0.1 only: Debian's OpenSSH sshd
# (port 2222, its own config, user sftpuser, key login, chrooted internal-sftp) and pyftpdlib (port 2121).
# Starts them when they are not running, puts galmevex_private.ppk and GetFilesSFTP.ini (the host key's
# fingerprint) next to the program and the tests, then runs the command given with WINSCP_HOSTS and
# MONO_IOMAP set.  Usage: stubs/servers.sh COMMAND [ARGS...]
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
srv=/srv/getfilessftp
mkdir -p $srv/sftp/B2C $srv/ftp/B2C /run/sshd
chmod 755 $srv $srv/sftp
id sftpuser >/dev/null 2>&1 || useradd -M -d / -s /usr/sbin/nologin sftpuser
usermod -p '*' sftpuser
chown sftpuser $srv/sftp/B2C
[ -f $srv/host_key ] || ssh-keygen -q -t rsa -b 2048 -N '' -f $srv/host_key
if [ ! -f $srv/galmevex_private.ppk ]; then
  ssh-keygen -q -t rsa -b 2048 -N '' -f $srv/client_key
  cp $srv/client_key.pub $srv/authorized_keys
  puttygen $srv/client_key -O private -o $srv/galmevex_private.ppk
fi
cat > $srv/sshd_config <<EOF
ListenAddress 127.0.0.1
Port 2222
HostKey $srv/host_key
PidFile $srv/sshd.pid
AuthorizedKeysFile $srv/authorized_keys
PasswordAuthentication no
KbdInteractiveAuthentication no
UsePAM no
AllowUsers sftpuser
Subsystem sftp internal-sftp
ChrootDirectory $srv/sftp
ForceCommand internal-sftp
EOF
up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
up 2222 || /usr/sbin/sshd -f $srv/sshd_config -E $srv/sshd.log
up 2121 || (cd / && exec setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d $srv/ftp \
  -u ftpuser@legacyhost.example -P '<FTP_PASSWORD>' >$srv/ftp.log 2>&1 &)
for i in $(seq 50); do up 2222 && up 2121 && break; sleep 0.2; done

fingerprint="ssh-rsa $(ssh-keygen -l -E md5 -f $srv/host_key.pub | awk '{sub("MD5:", "", $2); print $1 " " $2}')"
for dir in "$top/src/bin/Release/net48" "$top/tests/bin/Release/net48"; do
  mkdir -p "$dir"
  cp $srv/galmevex_private.ppk "$dir/"
  printf '[general]\npublickeyfingerprint=%s\n' "$fingerprint" > "$dir/GetFilesSFTP.ini"
done
export WINSCP_HOSTS="sftp.bank.example=127.0.0.1:2222;ftp.legacyhost.example=127.0.0.1:2121" MONO_IOMAP=all
export SFTP_ROOT=$srv/sftp FTP_ROOT=$srv/ftp
"$@"
