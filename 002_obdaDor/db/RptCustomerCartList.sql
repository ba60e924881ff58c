-- RptCustomerCartList (delivery note by carts): sample carts grouped by agent, and the report's settings (user 1).
-- Start: obdaDor.exe RptCustomerCartList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- A second agent beside 201 (00-schema.sql).
INSERT INTO tblPartner (IDPartner, Sifra, Naziv, Djelatnost, Adresa, Posta, Mjesto, Drzava, Zastupnik, ZasKey) VALUES
	(211, 'Z02', 'Zastupstvo Sjever d.o.o.', 'Zastupanje stolarije', 'Ilica 200', '10000', 'Zagreb', 'Hrvatska', 1, 'SJEVER');

-- One row per cart (kracna): Sifra = cart code, Naziv = what it carries, BrOkvira = frames on it, ZastupnikID = agent (tblPartner).
CREATE TABLE tblCustomerCartList (
	Sifra TEXT NOT NULL,
	Naziv TEXT,
	BrOkvira INTEGER NOT NULL,
	DatumOtpreme DATE NOT NULL,
	ZastupnikID INTEGER NOT NULL
);

INSERT INTO tblCustomerCartList VALUES
	('K-02', 'Kuća Horvat, RN 112', 4, '2024-03-18', 201),
	('K-05', 'Građevinar d.o.o., RN 105', 9, '2024-03-15', 201),
	('K-07', 'Građevinar d.o.o., RN 105', 6, '2024-03-15', 201),
	('K-11', 'Stolarija Kos d.o.o., RN 118', 5, '2024-03-20', 211),
	('K-12', 'Stolarija Kos d.o.o., RN 118', 3, '2024-03-20', 211);

INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptCustomerCartList', 'DataSource', 'DataSource', 'SELECT k.[Sifra], k.[Naziv], k.[BrOkvira], k.[DatumOtpreme], k.[ZastupnikID], z.[Naziv] AS [Zastupnik], z.[Adresa] AS [ZasAdresa], z.[Posta] AS [ZasPosta], z.[Mjesto] AS [ZasMjesto], z.[Drzava] AS [ZasDrzava] FROM [tblCustomerCartList] AS k INNER JOIN [tblPartner] AS z ON z.[IDPartner] = k.[ZastupnikID]'),
	(1, 'RptCustomerCartList', 'DataSource', 'DataSourceOrderBy', 'k.[ZastupnikID], k.[Sifra]'),
	(1, 'RptCustomerCartList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptCustomerCartList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptCustomerCartList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptCustomerCartList', 'Variable', 'MarginTop', '10'),
	(1, 'RptCustomerCartList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptCustomerCartList', 'Variable', 'CustomerFormat', '[$Sifra$] $Naziv$, $AdresaF$'),
	(1, 'RptCustomerCartList', 'Variable', 'GroupNewPage', '0'),
	(1, 'RptCustomerCartList', 'Variable', 'GroupSumCarts', '1'),
	(1, 'RptCustomerCartList', 'Variable', 'GroupSumFrames', '1'),
	(1, 'RptCustomerCartList', 'Variable', 'PrintDeliveryDate', '1'),
	(1, 'RptCustomerCartList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptCustomerCartList', 'Variable', 'ExportFileName', 'Otpremnica kracne');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptCustomerCartList_lblHeading', 'OTPREMNICA - KRACNE', 'OTPREMNICA - KRACNE', 'DELIVERY NOTE - CARTS'),
	('RptCustomerCartList_lblName', 'Kracna', 'Kracna', 'Cart'),
	('RptCustomerCartList_lblQuantity', 'Broj okvira', 'Broj okvira', 'Frames'),
	('RptCustomerCartList_lblDeliveryDate', 'Datum otpreme', 'Datum otpreme', 'Dispatch date'),
	('RptCustomerCartList_lblSumCarts', 'Ukupno kracni:', 'Ukupno kracni:', 'Carts in total:'),
	('RptCustomerCartList_lblSumFrames', 'Ukupno okvira:', 'Ukupno okvira:', 'Frames in total:');
