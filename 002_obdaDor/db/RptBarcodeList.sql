-- RptBarcodeList (barcode list): sample production-order positions with their CNC barcodes, and the report's settings (user 1).
-- Start: obdaDor.exe RptBarcodeList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per production-order position (PN/PNSt) and its work order (RN/RNSt).
CREATE TABLE tblBarcodeList (
	PN TEXT NOT NULL,
	PNSt TEXT NOT NULL,
	RN TEXT NOT NULL,
	RNSt TEXT NOT NULL,
	Naziv TEXT,
	Sirina INTEGER,
	Visina INTEGER,
	Boja TEXT,
	Serija TEXT,
	Quantity INTEGER
);

-- One row per cut piece: IndCNC = CNC machine index (BarcodeSizes gives its barcode length), Barcode = the piece's code.
CREATE TABLE tblBarcodeListItems (
	PN TEXT NOT NULL,
	PNSt TEXT NOT NULL,
	RN TEXT NOT NULL,
	RNSt TEXT NOT NULL,
	IndCNC INTEGER NOT NULL,
	Barcode TEXT NOT NULL
);

INSERT INTO tblBarcodeList VALUES
	('PN-7/2024', '1', '105', '1', 'Prozor PVC', 1200, 1400, 'Bijela', 'S70', 4),
	('PN-7/2024', '2', '105', '2', 'Balkonska vrata PVC', 900, 2200, 'Bijela', 'S70', 2),
	('PN-7/2024', '3', '112', '1', 'Ulazna vrata ALU', 1000, 2100, 'Antracit', 'A75', 1),
	('PN-8/2024', '1', '118', '1', 'Prozor drvo-ALU', 600, 600, 'Hrast', 'D68', 3),
	('PN-8/2024', '2', '118', '2', 'Dvokrilni prozor drvo-ALU', 1600, 1400, 'Hrast', 'D68', 2);

INSERT INTO tblBarcodeListItems VALUES
	('PN-7/2024', '1', '105', '1', 45, '7010510001A1'),
	('PN-7/2024', '1', '105', '1', 45, '7010510002A1'),
	('PN-7/2024', '1', '105', '1', 35, '7010510003B1'),
	('PN-7/2024', '1', '105', '1', 35, '7010510003B2'),
	('PN-7/2024', '2', '105', '2', 45, '7010520001A1'),
	('PN-7/2024', '2', '105', '2', 45, '7010520002A1'),
	('PN-7/2024', '3', '112', '1', 45, '7011210001A1'),
	('PN-8/2024', '1', '118', '1', 45, '8011810001A1'),
	('PN-8/2024', '1', '118', '1', 35, '8011810002B1'),
	('PN-8/2024', '2', '118', '2', 45, '8011820001A1'),
	('PN-8/2024', '2', '118', '2', 45, '8011820002A1'),
	('PN-8/2024', '2', '118', '2', 35, '8011820003B1');

-- BarcodeSizes: CNC index = barcode length (CNC 35 cuts its codes to 10 characters, so '7010510003B1' and '...B2' print once).
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptBarcodeList', 'DataSource', 'DataSource', 'SELECT [PN], [PNSt], [RN], [RNSt], [Naziv], [Sirina], [Visina], [Boja], [Serija], [Quantity] FROM [tblBarcodeList]'),
	(1, 'RptBarcodeList', 'DataSource', 'DataSourceOrderBy', '[PN], [PNSt]'),
	(1, 'RptBarcodeList', 'DataSource', 'DataSource2', 'SELECT [PN], [PNSt], [RN], [RNSt], [IndCNC], [Barcode] FROM [tblBarcodeListItems]'),
	(1, 'RptBarcodeList', 'DataSource', 'DataSource2OrderBy', '[Barcode]'),
	(1, 'RptBarcodeList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptBarcodeList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptBarcodeList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptBarcodeList', 'Variable', 'MarginTop', '10'),
	(1, 'RptBarcodeList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptBarcodeList', 'Variable', 'BarcodeSizes', '45=12;35=10'),
	(1, 'RptBarcodeList', 'Variable', 'BarcodeTypes', ''),
	(1, 'RptBarcodeList', 'Variable', 'GroupBy', 'PN'),
	(1, 'RptBarcodeList', 'Variable', 'ItemName', '$Naziv$ $Dimenzije$ [$Serija$, $Boja$]'),
	(1, 'RptBarcodeList', 'Variable', 'NewPageForGroup', '0'),
	(1, 'RptBarcodeList', 'Variable', 'ShowBarcodes', '0'),
	(1, 'RptBarcodeList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptBarcodeList', 'Variable', 'ExportFileName', 'Lista barkodova'),
	(1, 'RptBarcodeList', 'Field', 'Company', '"Alnovik d.o.o."');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptBarcodeList_lblHeading', 'LISTA BARKODOVA', 'LISTA BARKODOVA', 'BARCODE LIST'),
	('RptBarcodeList_lblItem', 'Poz.', 'Poz.', 'Pos.'),
	('RptBarcodeList_lblName', 'Naziv', 'Naziv', 'Name'),
	('RptBarcodeList_lblBarcode', 'Barkod', 'Barkod', 'Barcode'),
	('RptBarcodeList_lblGroupPN', 'Proizvodni nalog:', 'Proizvodni nalog:', 'Production order:'),
	('RptBarcodeList_lblGroupRN', 'Radni nalog:', 'Radni nalog:', 'Work order:');
