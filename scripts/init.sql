-- Run by MariaDB at every start of the project's instance (scripts/services.sh).
-- Belrorix changes root's password as one of its jobs: each start sets it back.
ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR unix_socket;
CREATE DATABASE IF NOT EXISTS musteri;
DELETE FROM mysql.global_priv WHERE User = '';
FLUSH PRIVILEGES;
