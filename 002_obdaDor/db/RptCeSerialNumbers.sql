-- RptCeSerialNumbers (CE serial numbers): sample positions with one serial row per unit and frame, and the report's settings (user 1).
-- Start: obdaDor.exe RptCeSerialNumbers 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per position. VrDok 'P' = offer/order (BrDok is the order), 'R' = work order (BrPon is its order).
CREATE TABLE tblCeSerialNumbers (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrPon TEXT,
	BrSt TEXT NOT NULL,
	Naziv TEXT,
	Kolicina INTEGER
);

-- One row per serial number: RbKol = unit of the position, IndOkv = frame of the unit.
CREATE TABLE tblCeSerialNumbersItems (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrSt TEXT NOT NULL,
	RbKol TEXT NOT NULL,
	IndOkv TEXT NOT NULL
);

INSERT INTO tblCeSerialNumbers VALUES
	('P', '24-00105', '24-00105', '1', 'Prozor PVC 120x140', 2),
	('P', '24-00105', '24-00105', '2', 'Balkonska vrata PVC 90x220', 1),
	('R', '24-00312', '24-00107', '1', 'Ulazna vrata ALU 100x210', 1),
	('R', '24-00312', '24-00107', '3', 'Dvokrilni prozor ALU 160x140', 2);

INSERT INTO tblCeSerialNumbersItems VALUES
	('P', '24-00105', '1', '1', '1'),
	('P', '24-00105', '1', '2', '1'),
	('P', '24-00105', '2', '1', '1'),
	('R', '24-00312', '1', '1', '1'),
	('R', '24-00312', '3', '1', '1'),
	('R', '24-00312', '3', '1', '2'),
	('R', '24-00312', '3', '2', '1'),
	('R', '24-00312', '3', '2', '2');

-- Letterhead (PrintHeaderText: the tblTvrtka row), footer (FooterText, date, time and AppVersion, page numbers) are on;
-- ReportPermissions = 1 would write the controls' default permissions into tblReportPostavke on the next run.
-- DataSource2 is filtered per position by VrDok, BrDok and BrSt. CompanyCode (4) and DatabaseCode (2) start each serial.
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptCeSerialNumbers', 'DataSource', 'DataSource', 'SELECT [VrDok], [BrDok], [BrPon], [BrSt], [Naziv], [Kolicina] FROM [tblCeSerialNumbers]'),
	(1, 'RptCeSerialNumbers', 'DataSource', 'DataSourceOrderBy', '[VrDok], [BrDok], [BrSt]'),
	(1, 'RptCeSerialNumbers', 'DataSource', 'DataSource2', 'SELECT [VrDok], [BrDok], [BrSt], [RbKol], [IndOkv] FROM [tblCeSerialNumbersItems]'),
	(1, 'RptCeSerialNumbers', 'DataSource', 'DataSource2OrderBy', '[RbKol], [IndOkv]'),
	(1, 'RptCeSerialNumbers', 'Variable', 'FontName', 'Arial'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptCeSerialNumbers', 'Variable', 'MarginLeft', '15'),
	(1, 'RptCeSerialNumbers', 'Variable', 'MarginTop', '10'),
	(1, 'RptCeSerialNumbers', 'Variable', 'MarginBottom', '14'),
	(1, 'RptCeSerialNumbers', 'Variable', 'ExportDirectory', ''),
	(1, 'RptCeSerialNumbers', 'Variable', 'ExportFileName', 'CE serijski brojevi'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintHeaderText', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintFooter', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintDate', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintTime', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintAppVersion', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'AppVersion', 'obdaDor 8.0.1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'PrintFooterNotes', '1'),
	(1, 'RptCeSerialNumbers', 'Variable', 'FooterText', 'Alnovik d.o.o. - Industrijska 12, 10000 Zagreb - www.alnovik.hr'),
	(1, 'RptCeSerialNumbers', 'Variable', 'ReportPermissions', '0'),
	(1, 'RptCeSerialNumbers', 'Variable', 'ColorPrint', '0'),
	(1, 'RptCeSerialNumbers', 'Variable', 'LineHeight', '0'),
	(1, 'RptCeSerialNumbers', 'Field', 'CompanyCode', '"0042"'),
	(1, 'RptCeSerialNumbers', 'Field', 'DatabaseCode', '"07"');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptCeSerialNumbers_lblHeading', 'CE - SERIJSKI BROJEVI', 'CE - SERIJSKI BROJEVI', 'CE - SERIAL NUMBERS'),
	('RptCeSerialNumbers_lblName', 'Identifikacija pozicije', 'Identifikacija pozicije', 'Position'),
	('RptCeSerialNumbers_lblQuantity', 'Količina', 'Količina', 'Quantity'),
	('RptCeSerialNumbers_lblSerialNumber', 'Serijski broj', 'Serijski broj', 'Serial number'),
	('RptCeSerialNumbers_HeaderIdentificationNumber', 'MB:', 'MB:', 'Reg. No.:'),
	('RptCeSerialNumbers_HeaderOib', 'OIB:', 'OIB:', 'PIN:'),
	('RptCeSerialNumbers_HeaderPdvID', 'PDV ID:', 'PDV ID:', 'VAT ID:'),
	('RptCeSerialNumbers_HeaderPhone', 'Tel:', 'Tel:', 'Phone:'),
	('RptCeSerialNumbers_HeaderFax', 'Fax:', 'Fax:', 'Fax:'),
	('RptCeSerialNumbers_HeaderEmail', 'E-mail:', 'E-mail:', 'E-mail:'),
	('RptCeSerialNumbers_HeaderBank', 'IBAN:', 'IBAN:', 'IBAN:');
