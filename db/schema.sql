-- The shared database of TalmeLin, renratia and zendeza (the DSN "enterprise" in bag.mdb).
-- Loaded by scripts/services.sh at every start: tables are created when missing, and the rows that
-- the programs read at start are added when their table is empty.
CREATE DATABASE IF NOT EXISTS enterprise CHARACTER SET utf8mb4 COLLATE utf8mb4_turkish_ci;
USE enterprise;

-- settings (first row only)
CREATE TABLE IF NOT EXISTS otoyedek (
  pno VARCHAR(20), aus VARCHAR(5), oyz VARCHAR(5), cpn VARCHAR(5), fysy VARCHAR(5), fak VARCHAR(5),
  kok VARCHAR(5) DEFAULT '0', tbsadres VARCHAR(255) DEFAULT '', abg INT DEFAULT 30 NOT NULL,
  azug INT DEFAULT 90 NOT NULL, azu ENUM('-1','0') DEFAULT '-1' NULL,
  tuf VARCHAR(5) DEFAULT '0', srk VARCHAR(5) DEFAULT '0', stko VARCHAR(5) DEFAULT '0', shr VARCHAR(5) DEFAULT '0',
  otv VARCHAR(5) DEFAULT '0', fin VARCHAR(5) DEFAULT '0', efm VARCHAR(5) DEFAULT '0', fcn VARCHAR(5) DEFAULT '0',
  fny VARCHAR(5) DEFAULT '0', sfdk VARCHAR(5) DEFAULT '0', ofi VARCHAR(5) DEFAULT '0', hbtadres VARCHAR(255) DEFAULT ''
) ENGINE=InnoDB;
INSERT INTO otoyedek (pno, aus, oyz, cpn, fysy, fak, hbtadres)
  SELECT '1', '0', '0', '1', '0', '-1', 'http://127.0.0.1:8121/renratia.exe' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM otoyedek);

CREATE TABLE IF NOT EXISTS sirket (
  siradi VARCHAR(100), bdrm VARCHAR(5), drm VARCHAR(5) DEFAULT '', bdi VARCHAR(3) DEFAULT '1' NOT NULL
) ENGINE=InnoDB;
INSERT INTO sirket (siradi, bdrm) SELECT 'ÖRNEK GIDA LTD.', '' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM sirket);

-- users and their cash register program
CREATE TABLE IF NOT EXISTS tanim (
  kod VARCHAR(20), yzk VARCHAR(255), onk VARCHAR(20) DEFAULT '', eak VARCHAR(20) DEFAULT '', iak VARCHAR(20) DEFAULT '',
  ons VARCHAR(20) DEFAULT '', eas VARCHAR(20) DEFAULT '', ias VARCHAR(20) DEFAULT ''
) ENGINE=InnoDB;
-- user 1's cash register program: the stand-in of stubs/yazarkasa, beside the programs
INSERT INTO tanim (kod, yzk) SELECT '1', 'yazarkasa.exe' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tanim);

-- counters
CREATE TABLE IF NOT EXISTS ccsatisno (ccsatisno INT) ENGINE=InnoDB;
INSERT INTO ccsatisno (ccsatisno) SELECT 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ccsatisno);
CREATE TABLE IF NOT EXISTS fisno (fisno INT) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS fatno (fatno VARCHAR(20)) ENGINE=InnoDB;
-- one row per invoice number given (the two invoices below)
INSERT INTO fatno (fatno) SELECT '1' FROM (SELECT 1 UNION ALL SELECT 2) t WHERE NOT EXISTS (SELECT 1 FROM fatno);

-- customers; musno 1 is the default (otoyedek.pno)
CREATE TABLE IF NOT EXISTS musteri (
  musno VARCHAR(20) PRIMARY KEY, musadi VARCHAR(100), mussoy VARCHAR(100), mussehir VARCHAR(50),
  musilce VARCHAR(50), musadr VARCHAR(255), vd VARCHAR(100), vno VARCHAR(20),
  rehbers VARCHAR(20) DEFAULT '', musbaba VARCHAR(100) DEFAULT '', mustlf VARCHAR(30) DEFAULT '',
  mustlf1 VARCHAR(30) DEFAULT '', fax1 VARCHAR(30) DEFAULT '', tarekilen VARCHAR(100) DEFAULT '',
  taracikla VARCHAR(255) DEFAULT '', tarozellik VARCHAR(255) DEFAULT ''
) ENGINE=InnoDB;
-- rehbers: the running number of the cards (a new card takes max(rehbers)+1)
INSERT IGNORE INTO musteri (musno, musadi, mussoy, mussehir, musilce, musadr, vd, vno, rehbers) VALUES
  ('1', 'PEŞİN', 'MÜŞTERİ', '', '', '', '', '', '1'),
  ('2', 'AHMET', 'YILMAZ', 'ANKARA', 'ÇANKAYA', 'ATATÜRK BLV. 1', 'ÇANKAYA', '12345678901', '2'),
  ('3', 'AYŞE', 'KAYA', 'İSTANBUL', 'KADIKÖY', 'MODA CD. 5', 'KADIKÖY', '2345678901', '3');

-- stock cards
CREATE TABLE IF NOT EXISTS mab (
  malkod VARCHAR(50) PRIMARY KEY, barkod VARCHAR(50), malad VARCHAR(100), s1 DOUBLE DEFAULT 0, s2 DOUBLE DEFAULT 0,
  grub VARCHAR(50), kdv VARCHAR(5), birim1 VARCHAR(20), birim VARCHAR(20) DEFAULT 'ADET',
  malkody DECIMAL NOT NULL DEFAULT 0, s3 DOUBLE DEFAULT 0, aktif VARCHAR(5) DEFAULT '-1', firma VARCHAR(100) DEFAULT '',
  fkod VARCHAR(50) DEFAULT '', reyon VARCHAR(50) DEFAULT '', urt VARCHAR(100) DEFAULT '', zar VARCHAR(50) DEFAULT '',
  bakl VARCHAR(50) DEFAULT '', formul VARCHAR(100) DEFAULT '', krtk VARCHAR(5) DEFAULT '', ksf VARCHAR(5) DEFAULT '',
  dr VARCHAR(5) DEFAULT '', alfiy DOUBLE DEFAULT 0, otv VARCHAR(20) DEFAULT '0',
  -- the product's name on e-invoices, mapped to this card (renratia rapor)
  maladiy VARCHAR(200) DEFAULT ''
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
  kulkod VARCHAR(20), depo VARCHAR(20), faturano VARCHAR(50) DEFAULT '',
  -- a sale booked from an e-document (renratia rapor): its number, unit and VAT rate
  kgghalno VARCHAR(50) DEFAULT '', kggbirim VARCHAR(20) DEFAULT '', kggkdv DOUBLE DEFAULT 0
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS carit (
  cmusno VARCHAR(20), cad VARCHAR(100), csoyad VARCHAR(100), cmalkod VARCHAR(50), cmaladi VARCHAR(100),
  csattarih DATETIME, cbirimf DOUBLE, cmalmiktart DOUBLE, cmaltutar DOUBLE, codsekil VARCHAR(20),
  cvadetar DATETIME, cpesinat DOUBLE, durum VARCHAR(5), csatisno INT, ckadres VARCHAR(255),
  saat DATETIME, cfiyn VARCHAR(5), ozkod VARCHAR(20), kulkod VARCHAR(20), depo VARCHAR(20),
  cmalmiktar DOUBLE DEFAULT 0, faturano VARCHAR(50) DEFAULT '', cmalbir VARCHAR(20) DEFAULT '', ckdv DOUBLE DEFAULT 0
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
  kulkod VARCHAR(20), vtarih DATETIME, itarih DATETIME,
  -- e-document state (renratia)
  efat_zarf VARCHAR(100) DEFAULT '0', efat_fat_no VARCHAR(50) DEFAULT '', efat_ears VARCHAR(5) DEFAULT '',
  ears_iptal VARCHAR(5) DEFAULT '', eirs_irs_no VARCHAR(50) DEFAULT '', eirs_zarf VARCHAR(100) DEFAULT '0',
  eirs_drm VARCHAR(30) DEFAULT '', irsno VARCHAR(50) DEFAULT '', tc VARCHAR(20) DEFAULT '', kunye VARCHAR(100) DEFAULT '',
  eposta VARCHAR(100) DEFAULT '', iskonto DOUBLE DEFAULT 0, isk2 DOUBLE DEFAULT 0, isk3 DOUBLE DEFAULT 0,
  tvk VARCHAR(100) DEFAULT '0', byn VARCHAR(100) DEFAULT '0', acikla VARCHAR(255) DEFAULT '', onk VARCHAR(20) DEFAULT ''
) ENGINE=InnoDB;
INSERT INTO fatura (fatno, belno, ftarih, mno, mad, soyad, adres, ilce, malkod, malad, kdv, bfiyat, tutar, ttut, kdvtop, tktut, islemkod, miktart, birim, vd, vno, kulkod, vtarih, itarih)
  SELECT * FROM (SELECT '1' fatno, '1' belno, '2026-12-01 10:00:00' ftarih, '2' mno, 'AHMET' mad, 'YILMAZ' soyad, 'ATATÜRK BLV. 1' adres, 'ÇANKAYA / ANKARA' ilce, 'M001' malkod, 'EKMEK' malad, 1 kdv, 10 bfiyat, 100 tutar, 101 ttut, 1 kdvtop, 101 tktut, '1' islemkod, 10 miktart, 'ADET' birim, 'ÇANKAYA' vd, '12345678901' vno, '1' kulkod, '2026-12-01' vtarih, '2026-12-01' itarih UNION ALL
                 SELECT '2', '2', '2026-12-02 11:00:00', '3', 'AYŞE', 'KAYA', 'MODA CD. 5', 'KADIKÖY / İSTANBUL', 'M002', 'SÜT 1L', 1, 35, 70, 70.7, 0.7, 70.7, '2', 2, 'ADET', 'KADIKÖY', '2345678901', '1', '2026-12-02', '2026-12-02') t
  WHERE NOT EXISTS (SELECT 1 FROM fatura);

-- the company's e-document account and settings (renratia); the account is the integrator
-- stand-in's (stubs/entegrator/veri.json)
CREATE TABLE IF NOT EXISTS efat_sirket (
  efat_unvan VARCHAR(200), efat_vno VARCHAR(20), efat_vf VARCHAR(100), efat_tel_no VARCHAR(30), efat_fax_no VARCHAR(30),
  efat_eposta VARCHAR(100), efat_adres VARCHAR(255), efat_il VARCHAR(50), efat_ilce VARCHAR(50), efat_urn VARCHAR(100),
  efat_irs VARCHAR(100) DEFAULT '', efat_kadi VARCHAR(100), efat_parola VARCHAR(100), efat_website VARCHAR(100),
  mersis VARCHAR(50), sicil VARCHAR(50), efat_esifre VARCHAR(100), eirs_txt VARCHAR(60) DEFAULT '',
  efatc ENUM('-1','0') DEFAULT '-1', eirsc ENUM('-1','0') DEFAULT '-1', emuhc ENUM('-1','0') DEFAULT '-1', esmsc ENUM('-1','0') DEFAULT '0'
) ENGINE=InnoDB;
INSERT INTO efat_sirket (efat_unvan, efat_vno, efat_vf, efat_tel_no, efat_fax_no, efat_eposta, efat_adres, efat_il, efat_ilce, efat_urn, efat_irs, efat_kadi, efat_parola, efat_website, mersis, sicil, efat_esifre, eirs_txt)
  SELECT 'ÖRNEK GIDA LTD.', '1234567801', 'ÇANKAYA', '03120000000', '', 'bilgi@ornek.com.tr', 'KIZILAY MAH. 1', 'ANKARA', 'ÇANKAYA',
         'urn:mail:defaultgb@ornek.com.tr', 'urn:mail:irsaliyegb@ornek.com.tr', 'ornekkullanici', 'ornekparola', 'www.ornek.com.tr', '', '', 'orneksifre', 'urn:mail:irsaliyegb@ornek.com.tr'
  FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM efat_sirket);
CREATE TABLE IF NOT EXISTS efat_seri (fat_seri VARCHAR(10), fat_sene VARCHAR(10), efat_sayac DOUBLE) ENGINE=InnoDB;
INSERT INTO efat_seri SELECT 'EFT', '2026', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM efat_seri);
CREATE TABLE IF NOT EXISTS ear_seri (fat_seri VARCHAR(10), fat_sene VARCHAR(10), efat_sayac DOUBLE) ENGINE=InnoDB;
INSERT INTO ear_seri SELECT 'EAR', '2026', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ear_seri);
CREATE TABLE IF NOT EXISTS ead_seri (fat_seri VARCHAR(10) DEFAULT '' NOT NULL, fat_sene VARCHAR(10) DEFAULT '' NOT NULL, ead_sayac DOUBLE) ENGINE=MyISAM;
INSERT INTO ead_seri SELECT 'EAD', '2026', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ead_seri);
CREATE TABLE IF NOT EXISTS eirs_seri (fat_seri VARCHAR(10), fat_sene VARCHAR(10), eirs_sayac DOUBLE) ENGINE=InnoDB;
INSERT INTO eirs_seri SELECT 'IRS', '2026', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM eirs_seri);
-- the carriers of e-İrsaliye (renratia Sendirsaliye): title, tax number, driver, plates
CREATE TABLE IF NOT EXISTS tasiyici (
  id INT AUTO_INCREMENT PRIMARY KEY, unvan VARCHAR(200) DEFAULT '', vno VARCHAR(20) DEFAULT '', sad VARCHAR(100) DEFAULT '',
  ssoyad VARCHAR(100) DEFAULT '', stc VARCHAR(20) DEFAULT '', aplaka VARCHAR(20) DEFAULT '', dplaka VARCHAR(20) DEFAULT ''
) ENGINE=InnoDB;
INSERT INTO tasiyici (unvan, vno, sad, ssoyad, stc, aplaka, dplaka)
  SELECT 'ÖRNEK NAKLİYAT', '5556667778', 'VELİ', 'KARA', '22233344455', '06ABC123', '06DEF45' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tasiyici);
CREATE TABLE IF NOT EXISTS emuh_seri (
  fat_seri VARCHAR(10), fat_sene VARCHAR(10), emuh_sayac DOUBLE, brs ENUM('-1','0') DEFAULT '0', drm VARCHAR(5) DEFAULT 'H'
) ENGINE=InnoDB;
INSERT INTO emuh_seri (fat_seri, fat_sene, emuh_sayac) SELECT 'EMU', '2026', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM emuh_seri);
CREATE TABLE IF NOT EXISTS efat_satir (
  satir_1 VARCHAR(200) DEFAULT '', satir_2 VARCHAR(200) DEFAULT '', satir_3 VARCHAR(200) DEFAULT '', satir_4 VARCHAR(200) DEFAULT '',
  satir_5 VARCHAR(200) DEFAULT '', satir_6 VARCHAR(200) DEFAULT '', r1 VARCHAR(5) DEFAULT '0', r2 VARCHAR(5) DEFAULT '0',
  r3 VARCHAR(5) DEFAULT '0', r4 VARCHAR(5) DEFAULT '0', r5 VARCHAR(5) DEFAULT '0', r6 VARCHAR(5) DEFAULT '0',
  b1 VARCHAR(5) DEFAULT '0', b2 VARCHAR(5) DEFAULT '0', b3 VARCHAR(5) DEFAULT '0', b4 VARCHAR(5) DEFAULT '0',
  b5 VARCHAR(5) DEFAULT '0', b6 VARCHAR(5) DEFAULT '0'
) ENGINE=InnoDB;
INSERT INTO efat_satir (satir_1) SELECT '' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM efat_satir);
-- the note lines of e-İrsaliye and e-Müstahsil documents (eirs_satir_guncelle sets the three)
CREATE TABLE IF NOT EXISTS eirs_satir (satir_1 VARCHAR(200) DEFAULT '', satir_2 VARCHAR(200) DEFAULT '', satir_3 VARCHAR(200) DEFAULT '') ENGINE=InnoDB;
INSERT INTO eirs_satir (satir_1) SELECT '' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM eirs_satir);
CREATE TABLE IF NOT EXISTS sms (kad VARCHAR(100), sifre VARCHAR(100), baslik VARCHAR(50)) ENGINE=InnoDB;
INSERT INTO sms SELECT 'ornek', 'ornek', 'ORNEK' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM sms);
CREATE TABLE IF NOT EXISTS fisb (yzb INT) ENGINE=InnoDB;
INSERT INTO fisb SELECT 9 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM fisb);
CREATE TABLE IF NOT EXISTS doviz (kod VARCHAR(5), kur1 DOUBLE, tarih DATETIME) ENGINE=InnoDB;
INSERT INTO doviz SELECT '$', 34.5, '2026-12-01' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM doviz);
CREATE TABLE IF NOT EXISTS tvk (ad VARCHAR(225) DEFAULT '' NULL) ENGINE=MyISAM;
INSERT INTO tvk SELECT '601-YAPIM İŞLERİ İLE BU İŞLERLE BİRLİKTE İFA EDİLEN MÜHENDİSLİK-MİMARLIK VE ETÜT-PROJE HİZMETLERİ' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tvk);

-- payments (indexed by TalmeLin's olusturz…)
CREATE TABLE IF NOT EXISTS tahsil (vmusno VARCHAR(20), tahno INT, vadetutar DOUBLE, tahtip VARCHAR(20)) ENGINE=InnoDB;

-- barcode tracking (TalmeLin): purchase notifications (albil, albilx) and their lines (albile, albila,
-- albilaa, albilv, albilst, albily), sales notifications (satbil), firm cards, purchases, counters
CREATE TABLE IF NOT EXISTS albil (
  bid VARCHAR(100), gonadi VARCHAR(200), alici VARCHAR(100), gonfirma VARCHAR(100), belgeno VARCHAR(100),
  btarih DATETIME, biltip VARCHAR(50), sayi INT DEFAULT 0 NOT NULL
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albilx LIKE albil;
CREATE TABLE IF NOT EXISTS albile (
  atarih DATETIME, firma VARCHAR(220) DEFAULT '0', belge VARCHAR(220) DEFAULT '0', ad VARCHAR(200), barkod VARCHAR(50),
  seri VARCHAR(100), lot VARCHAR(100), urettarih DATE, sontarih DATE, karekod VARCHAR(200), palet VARCHAR(100),
  koli VARCHAR(100), bid VARCHAR(100), gid VARCHAR(100) DEFAULT '0' NOT NULL, gln VARCHAR(100) DEFAULT '0' NOT NULL,
  gln1 VARCHAR(100) DEFAULT '', durum VARCHAR(5) DEFAULT '', UNIQUE (karekod)
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albila (
  atarih DATETIME NULL, firma VARCHAR(220) DEFAULT '0' NOT NULL, belge VARCHAR(220) DEFAULT '0' NOT NULL,
  ad VARCHAR(200), malad VARCHAR(200) DEFAULT '', barkod VARCHAR(50), seri VARCHAR(100), lot VARCHAR(100),
  urettarih DATE, sontarih DATE, karekod VARCHAR(200), palet VARCHAR(100) DEFAULT '', koli VARCHAR(100) DEFAULT '',
  bid VARCHAR(100) DEFAULT '', gln VARCHAR(100) DEFAULT '0' NOT NULL
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albilaa (karekod VARCHAR(200)) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albilv (
  atarih DATETIME, firma VARCHAR(220), belge VARCHAR(220), ad VARCHAR(200), barkod VARCHAR(50), seri VARCHAR(100),
  lot VARCHAR(100), urettarih DATE, sontarih DATE, karekod VARCHAR(200), palet VARCHAR(100), koli VARCHAR(100),
  bid VARCHAR(100), gid VARCHAR(100) DEFAULT '0' NOT NULL
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albilst (ad VARCHAR(200), barkod VARCHAR(50), karekod VARCHAR(200)) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS albily (ad VARCHAR(200), barkod VARCHAR(50), karekod VARCHAR(200)) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS satbil (
  starih DATETIME, mno VARCHAR(20), idtaxno VARCHAR(20), mad VARCHAR(100), msoy VARCHAR(100), ad VARCHAR(200),
  fisno VARCHAR(50), durum VARCHAR(5), barkod VARCHAR(50), seri VARCHAR(100), lot VARCHAR(100), karekod VARCHAR(200),
  sontarih DATE, palet VARCHAR(100), koli VARCHAR(100), bid VARCHAR(100), pd VARCHAR(50), islemkod VARCHAR(50),
  hatam VARCHAR(200) DEFAULT '' NOT NULL, gln VARCHAR(20) DEFAULT '' NOT NULL, keyno VARCHAR(70) DEFAULT '' NOT NULL
) ENGINE=InnoDB;
INSERT INTO satbil (starih, mno, idtaxno, mad, msoy, ad, fisno, durum, barkod, seri, lot, karekod, sontarih, palet, koli, bid, pd, islemkod, gln, keyno)
  SELECT * FROM (SELECT '2026-12-01 10:00:00' starih, '2' mno, '12345678901' idtaxno, 'AHMET' mad, 'YILMAZ' msoy, 'ÖRNEK İLAÇ' ad, 'F1' fisno, 'F' durum, '8690000000103' barkod, 'S1' seri, 'L1' lot, 'K-SAT-1' karekod, '2027-06-30' sontarih, '' palet, '' koli, 'SB1' bid, '' pd, '' islemkod, '8680000000002' gln, 'KEY1' keyno UNION ALL
                 SELECT '2026-12-01 10:00:00', '2', '12345678901', 'AHMET', 'YILMAZ', 'ÖRNEK İLAÇ', 'F1', 'F', '8690000000103', 'S1', 'L1', 'K-SAT-2', '2027-06-30', '', '', 'SB1', '', '', '8680000000002', 'KEY1' UNION ALL
                 SELECT '2026-12-02 11:00:00', '3', '2345678901', 'AYŞE', 'KAYA', 'ÖRNEK ŞURUP', 'F2', 'B', '8690000000110', 'S2', 'L2', 'K-SAT-3', '2027-03-31', '', '', 'SB2', '', '', '8680000000002', 'KEY2') t
  WHERE NOT EXISTS (SELECT 1 FROM satbil);
CREATE TABLE IF NOT EXISTS firmag (
  firmakod VARCHAR(50), firadi VARCHAR(200), gln VARCHAR(100), rehbers VARCHAR(20), bilgi VARCHAR(150) DEFAULT '0' NOT NULL,
  firmuhat VARCHAR(100) DEFAULT '', firadr VARCHAR(255) DEFAULT '', firsemt VARCHAR(100) DEFAULT '', firsehir VARCHAR(50) DEFAULT '',
  firtlf VARCHAR(30) DEFAULT '', firtlf2 VARCHAR(30) DEFAULT '', firfax VARCHAR(30) DEFAULT '', firfax2 VARCHAR(30) DEFAULT '',
  grup1 VARCHAR(50) DEFAULT '', grup2 VARCHAR(50) DEFAULT '', firvergd VARCHAR(100) DEFAULT '', firvergn VARCHAR(20) DEFAULT '',
  firnot VARCHAR(255) DEFAULT '', web VARCHAR(100) DEFAULT '', resim VARCHAR(255) DEFAULT '', kso VARCHAR(20) DEFAULT '',
  ilk VARCHAR(20) DEFAULT '', ilcek VARCHAR(20) DEFAULT '', beldek VARCHAR(20) DEFAULT '', yer VARCHAR(50) DEFAULT '',
  kod VARCHAR(50) DEFAULT '', muhg VARCHAR(50) DEFAULT '',
  -- the supplier's name on e-invoices, mapped to this card (renratia rapor)
  firadiy VARCHAR(200) DEFAULT ''
) ENGINE=InnoDB;
INSERT INTO firmag (firmakod, firadi, firadr, firsemt, firsehir, firtlf, firvergd, firvergn, grup1)
  SELECT 'F101', 'ALİ ÇİFTÇİ', 'KÖY YOLU 5', 'MERKEZ', 'ADANA', '0-532-555 66 77', 'SEYHAN', '11223344556', 'SEYHAN' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM firmag WHERE firadi = 'ALİ ÇİFTÇİ');
-- invoice lines sent while the cash register option (otoyedek.oyz) is on (renratia)
CREATE TABLE IF NOT EXISTS yazarurun (
  faturano VARCHAR(50), faturatarih DATE, musteritc VARCHAR(20), faturatur VARCHAR(30), satisid VARCHAR(20)
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS almal (
  kcmalkodu VARCHAR(50), kcmaladi VARCHAR(200), kcfiradi VARCHAR(200), kcbirimf DOUBLE, kcmiktart DOUBLE,
  kcbirim VARCHAR(20), kckdv DOUBLE, kctarih DATETIME, kcmgrno VARCHAR(20), faturano VARCHAR(50), isk1 DOUBLE,
  isk2 DOUBLE, durum VARCHAR(5), kctutar DOUBLE, mevcutmik DOUBLE, acik VARCHAR(200), vtarih DATETIME,
  seri VARCHAR(100), kcbarkod VARCHAR(50), fiy1 DOUBLE, fiy2 DOUBLE, fiy3 DOUBLE, kcgrubu VARCHAR(50),
  sarjn VARCHAR(100) DEFAULT '',
  -- the purchase from a farmer and its e-Müstahsil receipt (renratia Sendmustahsil): prices, second
  -- unit, tag (künye), deduction rates (mera, stopaj, SGK, borsa, komisyon and its KDV) and the receipt
  doviz VARCHAR(10) DEFAULT '', dovtutar DOUBLE DEFAULT 0, sembol VARCHAR(10) DEFAULT '', kur DOUBLE DEFAULT 0,
  bfiyats DOUBLE DEFAULT 0, miktar2 DOUBLE DEFAULT 0, birim2 VARCHAR(20) DEFAULT '', kod VARCHAR(20) DEFAULT '',
  ad VARCHAR(100) DEFAULT '', kulkod VARCHAR(20) DEFAULT '', ozkod VARCHAR(20) DEFAULT '', depo VARCHAR(20) DEFAULT '',
  kunye VARCHAR(100) DEFAULT '', plk VARCHAR(20) DEFAULT '', ham DOUBLE DEFAULT 0, nak DOUBLE DEFAULT 0,
  nav DOUBLE DEFAULT 0, hrs DOUBLE DEFAULT 0, stp DOUBLE DEFAULT 0, bag DOUBLE DEFAULT 0, bor DOUBLE DEFAULT 0,
  kom DOUBLE DEFAULT 0, kkdv DOUBLE DEFAULT 0, bgk DOUBLE DEFAULT 0,
  emuh_zarf VARCHAR(100) DEFAULT '0', emuh_fat_no VARCHAR(50) DEFAULT '', emuh_drm VARCHAR(30) DEFAULT ''
) ENGINE=InnoDB;
-- a purchase from a farmer that is not yet reported as e-Müstahsil (the farmer's card is in firmag)
INSERT INTO almal (kcmalkodu, kcmaladi, kcfiradi, kcbirimf, kcmiktart, kcbirim, kckdv, kctarih, faturano, durum, kctutar, bfiyats, kunye, hrs, stp, bag, bor, kom, kkdv)
  SELECT * FROM (SELECT 'M101' a, 'DOMATES' b, 'ALİ ÇİFTÇİ' c, 10 d, 100 e, 'KG' f, 0 g, '2026-12-05 09:00:00' h, 'M1' i, 'A' j, 1000 k, 10 l, '1234567890123456789' m, 1 n, 2 o, 1 p, 0.2 q, 8 r, 20 t UNION ALL
                 SELECT 'M102', 'BİBER', 'ALİ ÇİFTÇİ', 20, 50, 'KG', 0, '2026-12-05 09:00:00', 'M1', 'A', 1000, 20, '1234567890123456790', 1, 2, 1, 0.2, 8, 20) x
  WHERE NOT EXISTS (SELECT 1 FROM almal);
CREATE TABLE IF NOT EXISTS malbilg (
  malkod VARCHAR(50), malad VARCHAR(200), malfirma VARCHAR(200), malbf DOUBLE, maladett DOUBLE, malbirim VARCHAR(20),
  malkdv DOUBLE, malgt DATETIME, malgrno VARCHAR(20), faturano VARCHAR(50), bdurum VARCHAR(5), malkdvalis DOUBLE,
  mevcutmikt DOUBLE, acik VARCHAR(200), mavtarih DATETIME, malbarkod VARCHAR(50), mal1fiy DOUBLE, mal2fiy DOUBLE,
  mal3fiy DOUBLE, malgrubu VARCHAR(50), malalfiy DOUBLE DEFAULT 0
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS rehbers (rehbers DECIMAL) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS malgrno (malgrno DECIMAL) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS robot (kod VARCHAR(20), tarih DATETIME, onay VARCHAR(5)) ENGINE=InnoDB;

-- the account the programs connect with (through the DSN), not root
CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
CREATE USER IF NOT EXISTS 'enterprise'@'127.0.0.1' IDENTIFIED BY 'enterprise';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'localhost';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'127.0.0.1';
