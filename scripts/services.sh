#!/usr/bin/env bash
# Starts what the programs need: the project's own MariaDB instance (.run/mysql, port 3306 on
# 127.0.0.1) and the stand-ins of stubs/. Restarts them when they run already.
set -e
. "$(dirname "$0")/env.sh"
mkdir -p "$RUN"

stop() {
  local pid; pid=$(cat "$1" 2>/dev/null) || return 0
  kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
  rm -f "$1"
}

# A MariaDB service of the system would hold port 3306: it is stopped.
service mariadb stop >/dev/null 2>&1 || true

# MariaDB: initialised once; every start resets root's password and loads the schema (init.sql).
stop "$RUN/mysqld.pid"
# sql-mode: the MySQL 5 default that the programs were written against
if [ ! -d "$RUN/mysql/mysql" ]; then
  mariadb-install-db --user=root --datadir="$RUN/mysql" --auth-root-authentication-method=socket >"$RUN/mysql-install.log" 2>&1
fi
mariadbd --no-defaults --user=root --datadir="$RUN/mysql" --socket="$RUN/mysqld.sock" \
  --pid-file="$RUN/mysqld.pid" --port=3306 --bind-address=127.0.0.1 --lower-case-table-names=1 \
  --character-set-server=utf8mb4 --collation-server=utf8mb4_turkish_ci --sql-mode=NO_ENGINE_SUBSTITUTION \
  --init-file="$ROOT/scripts/init.sql" --log-error="$RUN/mysqld.log" >/dev/null 2>&1 &
for i in $(seq 1 60); do
  mariadb-admin --socket="$RUN/mysqld.sock" -uroot -pYOUR_PASSWORD ping >/dev/null 2>&1 && break
  sleep 0.5
done
mariadb-admin --socket="$RUN/mysqld.sock" -uroot -pYOUR_PASSWORD ping >/dev/null
mariadb --socket="$RUN/mysqld.sock" -uroot -pYOUR_PASSWORD --default-character-set=utf8mb4 < "$ROOT/db/schema.sql"

# The DSN "enterprise" (named in bag.mdb) in Mono's registry (HKCU\Software\ODBC\ODBC.INI), read by
# zendeza's MySqlConnectionProvider. Mono lower-cases key names with the current culture: under tr_TR
# "ODBC.INI" becomes "odbc.ını", so the key is written under both spellings.
for ini in odbc.ini odbc.ını; do
  dsn="$HOME/.mono/registry/CurrentUser/software/odbc/$ini/enterprise"
  mkdir -p "$dsn"
  cat > "$dsn/values.xml" <<XML
<values>
<value name="Driver" type="string">MariaDB Unicode</value>
<value name="Description" type="string">Enterprise</value>
<value name="Server" type="string">127.0.0.1</value>
<value name="PORT" type="string">3306</value>
<value name="Database" type="string">enterprise</value>
<value name="UID" type="string">enterprise</value>
<value name="PWD" type="string">enterprise</value>
</values>
XML
done

# icanhazip.com stand-in
stop "$RUN/icanhazip.pid"
/usr/bin/python3 "$ROOT/stubs/icanhazip/icanhazip.py" 8118 >"$RUN/icanhazip.log" 2>&1 & echo $! > "$RUN/icanhazip.pid"

# the e-document integrator's services stand-in; what it receives is kept in .run/entegrator.json
stop "$RUN/entegrator.pid"
/usr/bin/python3 "$ROOT/stubs/entegrator/entegrator.py" 8119 "$RUN/entegrator.json" >"$RUN/entegrator.log" 2>&1 & echo $! > "$RUN/entegrator.pid"

# the SMS gateway stand-in; the messages it accepts are kept in .run/sms.json
stop "$RUN/sms.pid"
/usr/bin/python3 "$ROOT/stubs/sms/sms.py" 8120 "$RUN/sms.json" >"$RUN/sms.log" 2>&1 & echo $! > "$RUN/sms.pid"

# the update server stand-in: serves the program's folder (otoyedek.hbtadres points at its renratia.exe)
stop "$RUN/guncelleme.pid"
/usr/bin/python3 "$ROOT/stubs/guncelleme/guncelleme.py" 8121 "$ROOT/bin" >"$RUN/guncelleme.log" 2>&1 & echo $! > "$RUN/guncelleme.pid"

# the SMTP server stand-in (STARTTLS with a certificate for localhost that Mono is told to trust);
# the mails it accepts are kept in .run/posta.json
if [ ! -f "$RUN/smtp.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
    -keyout "$RUN/smtp.key" -out "$RUN/smtp.crt" >/dev/null 2>&1
fi
# Mono's TLS trusts the certificates in ~/.config/.mono/new-certs/Trust, each named by its subject hash
mkdir -p "$HOME/.config/.mono/new-certs/Trust"
cp "$RUN/smtp.crt" "$HOME/.config/.mono/new-certs/Trust/$(openssl x509 -noout -subject_hash -in "$RUN/smtp.crt").0"
stop "$RUN/smtp.pid"
/usr/bin/python3 "$ROOT/stubs/smtp/smtp.py" 8587 "$RUN/posta.json" "$RUN/smtp.crt" "$RUN/smtp.key" >"$RUN/smtp.log" 2>&1 & echo $! > "$RUN/smtp.pid"

# the receipt printer: CUPS with a PDF queue "Fis" as the default printer (PDFs land in ~/PDF)
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p Fis >/dev/null 2>&1 || lpadmin -p Fis -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d Fis

# the scale: each serial port is a file in .run/terazi (stubs/Terazi); append weight lines to feed it
mkdir -p "$RUN/terazi"
touch "$RUN/terazi/COM1"
