# Sourced by test.sh and start.sh: installs what is missing, starts MariaDB (loading db/ afresh)
# and an SMTP server on 127.0.0.1:2525 that keeps each message in the Maildir /tmp/mitenex-mail.
if ! dpkg -s mono-complete mariadb-server python3-aiosmtpd libgdiplus >/dev/null 2>&1; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete mariadb-server python3-aiosmtpd libgdiplus
fi
sh db/setup.sh
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  (/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/mitenex-mail >/tmp/smtp.log 2>&1 &)
  for i in $(seq 20); do (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null && break; sleep 0.5; done
fi
