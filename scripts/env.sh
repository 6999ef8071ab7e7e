# Sourced by the start and test scripts: the environment the programs run in (see CONVENTIONS).
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/.run"
export MONO_IOMAP=all LANG=tr_TR.UTF-8 TZ=Europe/Istanbul
# icanhazip.com is answered by stubs/icanhazip on this machine; local addresses go direct.
export http_proxy=http://127.0.0.1:8118 no_proxy=localhost,127.0.0.1
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
# ODBC: the DSN and driver that ship with the project (db/odbc.ini, db/odbcinst.ini)
export ODBCSYSINI="$ROOT/db" ODBCINI="$ROOT/db/odbc.ini"
# the scale's serial ports (stubs/Terazi)
export TERAZI_PORTLARI="$RUN/terazi"
