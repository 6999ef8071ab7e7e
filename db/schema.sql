-- The shared database of 001_TalmeLin, 003_renratia and 004_zendeza (the DSN "enterprise" in bag.mdb).
-- Loaded by scripts/services.sh at every start: tables are created when missing, and the rows that
-- the programs read at start are added when their table is empty.
CREATE DATABASE IF NOT EXISTS enterprise CHARACTER SET utf8mb4 COLLATE utf8mb4_turkish_ci;
USE enterprise;

-- settings (first row only)
CREATE TABLE IF NOT EXISTS otoyedek (
  pno VARCHAR(20), aus VARCHAR(5), oyz VARCHAR(5), cpn VARCHAR(5), fysy VARCHAR(5), fak VARCHAR(5)
) ENGINE=InnoDB;
INSERT INTO otoyedek (pno, aus, oyz, cpn, fysy, fak)
  SELECT '1', '0', '0', '1', '0', '-1' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM otoyedek);

CREATE TABLE IF NOT EXISTS sirket (siradi VARCHAR(100), bdrm VARCHAR(5)) ENGINE=InnoDB;
INSERT INTO sirket (siradi, bdrm) SELECT 'ÖRNEK GIDA LTD.', '' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM sirket);

-- users and their cash register program
CREATE TABLE IF NOT EXISTS tanim (kod VARCHAR(20), yzk VARCHAR(255)) ENGINE=InnoDB;

-- counters
CREATE TABLE IF NOT EXISTS ccsatisno (ccsatisno INT) ENGINE=InnoDB;
INSERT INTO ccsatisno (ccsatisno) SELECT 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ccsatisno);
CREATE TABLE IF NOT EXISTS fisno (fisno INT) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS fatno (fatno VARCHAR(20)) ENGINE=InnoDB;

-- customers; musno 1 is the default (otoyedek.pno)
CREATE TABLE IF NOT EXISTS musteri (
  musno VARCHAR(20) PRIMARY KEY, musadi VARCHAR(100), mussoy VARCHAR(100), mussehir VARCHAR(50),
  musilce VARCHAR(50), musadr VARCHAR(255), vd VARCHAR(100), vno VARCHAR(20)
) ENGINE=InnoDB;
INSERT IGNORE INTO musteri (musno, musadi, mussoy, mussehir, musilce, musadr, vd, vno) VALUES
  ('1', 'PEŞİN', 'MÜŞTERİ', '', '', '', '', ''),
  ('2', 'AHMET', 'YILMAZ', 'ANKARA', 'ÇANKAYA', 'ATATÜRK BLV. 1', 'ÇANKAYA', '12345678901'),
  ('3', 'AYŞE', 'KAYA', 'İSTANBUL', 'KADIKÖY', 'MODA CD. 5', 'KADIKÖY', '2345678901');

-- stock cards
CREATE TABLE IF NOT EXISTS mab (
  malkod VARCHAR(50) PRIMARY KEY, barkod VARCHAR(50), malad VARCHAR(100), s1 DOUBLE, s2 DOUBLE,
  grub VARCHAR(50), kdv VARCHAR(5), birim1 VARCHAR(20)
) ENGINE=InnoDB;
INSERT IGNORE INTO mab (malkod, barkod, malad, s1, s2, grub, kdv, birim1) VALUES
  ('M001', '8690000000011', 'EKMEK', 10, 12, 'FIRIN', '1', 'ADET'),
  ('M002', '8690000000028', 'SÜT 1L', 35, 38, 'SÜT', '1', 'ADET'),
  ('M003', '8690000000035', 'PEYNİR', 250, 270, 'SÜT', '1', 'KG'),
  ('M004', '8690000000042', 'ÇAY', 5, 6, 'İÇECEK', '10', 'ADET'),
  ('M005', '8690000000059', 'SİMİT', 15, 17, 'FIRIN', '1', 'ADET');

-- product tiles of the sales screen (ino: slot number; adt "0": weighed)
CREATE TABLE IF NOT EXISTS rsecme (
  ino INT, kod VARCHAR(50), ad VARCHAR(100), fiyat VARCHAR(20), resim VARCHAR(255), adt VARCHAR(5), grup VARCHAR(50)
) ENGINE=InnoDB;
INSERT INTO rsecme (ino, kod, ad, fiyat, resim, adt, grup)
  SELECT * FROM (SELECT 1, 'M001', 'EKMEK', '10', 'YOK', '-1', 'FIRIN' UNION ALL
                 SELECT 2, 'M002', 'SÜT 1L', '35', 'YOK', '-1', 'SÜT' UNION ALL
                 SELECT 3, 'M003', 'PEYNİR', '250', 'YOK', '0', 'SÜT' UNION ALL
                 SELECT 81, 'M004', 'ÇAY', '5', 'YOK', '-1', 'İÇECEK' UNION ALL
                 SELECT 41, 'M005', 'SİMİT', '15', 'YOK', '-1', 'FIRIN') t
  WHERE NOT EXISTS (SELECT 1 FROM rsecme);

-- sales lines, customer account movements, cash movements
CREATE TABLE IF NOT EXISTS satmal (
  kggmusno VARCHAR(20), kggmusadi VARCHAR(100), kggmussoy VARCHAR(100), kggmalkod VARCHAR(50),
  kggmaladi VARCHAR(100), kggtarih DATETIME, kggbfiy DOUBLE, kggmiktart DOUBLE, kggfatkest DOUBLE,
  kggtutar DOUBLE, kggodsek VARCHAR(20), kggvadet DATETIME, kggpesin DOUBLE, durum VARCHAR(5),
  kggsatno INT, acik VARCHAR(100), saat DATETIME, fiyn VARCHAR(5), ozkod VARCHAR(20),
  kulkod VARCHAR(20), depo VARCHAR(20)
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS carit (
  cmusno VARCHAR(20), cad VARCHAR(100), csoyad VARCHAR(100), cmalkod VARCHAR(50), cmaladi VARCHAR(100),
  csattarih DATETIME, cbirimf DOUBLE, cmalmiktart DOUBLE, cmaltutar DOUBLE, codsekil VARCHAR(20),
  cvadetar DATETIME, cpesinat DOUBLE, durum VARCHAR(5), csatisno INT, ckadres VARCHAR(255),
  saat DATETIME, cfiyn VARCHAR(5), ozkod VARCHAR(20), kulkod VARCHAR(20), depo VARCHAR(20)
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS kasag (
  kmusno VARCHAR(20), kgmusadi VARCHAR(100), kgmussoy VARCHAR(100), kgtarih DATETIME, kgtutar DOUBLE,
  tahtip VARCHAR(20), cstar DATETIME, durum VARCHAR(5), kgsatis INT, acik VARCHAR(100),
  saat DATETIME, ozkod VARCHAR(20), kulkod VARCHAR(20)
) ENGINE=InnoDB;

-- invoices
CREATE TABLE IF NOT EXISTS fatura (
  fatno VARCHAR(20), belno VARCHAR(20), ftarih DATETIME, mno VARCHAR(20), mad VARCHAR(100),
  soyad VARCHAR(100), adres VARCHAR(255), ilce VARCHAR(100), malkod VARCHAR(50), malad VARCHAR(100),
  kdv DOUBLE, bfiyat DOUBLE, tutar DOUBLE, ttut DOUBLE, kdvtop DOUBLE, tktut DOUBLE,
  islemkod VARCHAR(20), miktart DOUBLE, birim VARCHAR(20), vd VARCHAR(100), vno VARCHAR(20),
  kulkod VARCHAR(20), vtarih DATETIME, itarih DATETIME
) ENGINE=InnoDB;

-- the account the programs connect with (through the DSN), not root
CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
CREATE USER IF NOT EXISTS 'enterprise'@'127.0.0.1' IDENTIFIED BY 'enterprise';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'localhost';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'127.0.0.1';
