#!/usr/bin/env bash
# Stands in for the mail providers' IMAP servers, which can't be reached here: starts Debian's
# Dovecot on 127.0.0.1 with plain login, one user, Maildir storage and the folder that
# GmailOption's login check asks for ("[22721]" under the string stand-in). Run it as root.
#   imap-server.sh start|stop    (IMAP_PORT, IMAP_USER, IMAP_PASSWORD; defaults 10143, test, secret)
set -e
port=${IMAP_PORT:-10143}
user=${IMAP_USER:-test}
password=${IMAP_PASSWORD:-secret}
dir=${TMPDIR:-/tmp}/mbox-imap-$port
case "$1" in
start)
    "$0" stop
    mkdir -p "$dir/run" "$dir/home/$user/Maildir/.[22721]"/{cur,new,tmp}
    chown -R dovecot:dovecot "$dir/home"
    echo "$user:{PLAIN}$password" > "$dir/users"
    cat > "$dir/dovecot.conf" <<CONF
protocols = imap
listen = 127.0.0.1
base_dir = $dir/run
state_dir = $dir/run
log_path = $dir/log
ssl = no
first_valid_uid = 1
disable_plaintext_auth = no
mail_location = maildir:~/Maildir
passdb {
  driver = passwd-file
  args = $dir/users
}
userdb {
  driver = static
  args = uid=dovecot gid=dovecot home=$dir/home/%u
}
service imap-login {
  inet_listener imap {
    port = $port
  }
  inet_listener imaps {
    port = 0
  }
}
CONF
    dovecot -c "$dir/dovecot.conf"
    for i in $(seq 50); do
        (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
        sleep 0.1
    done
    echo "dovecot did not start: see $dir/log" >&2
    exit 1
    ;;
stop)
    if [ -f "$dir/dovecot.conf" ]; then dovecot -c "$dir/dovecot.conf" stop 2>/dev/null || true; fi
    rm -rf "$dir"
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
