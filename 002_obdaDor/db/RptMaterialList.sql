-- RptMaterialList (material list): sample materials of two work orders by material group, and the report's settings (user 1).
-- Start: obdaDor.exe RptMaterialList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per material. Quantity = netto, Quantity2 = brutto (with cut-off), Amount = netto, Amount2 = brutto amount.
-- Package / NumBars -1 = not applicable (the column is hidden). GroupName picks the group's columns:
-- 'Profili' (netto qty), 'Aluminij' (netto and brutto qty), 'Profili - DRVO' (m3, pieces, nominal length = Quantity * 100 cm).
-- Dimension: text whose last 3 characters are the unit ('6500 mm', '0,0450 m3'); the m3 sum parses what is left.
CREATE TABLE tblMaterialList (
	GroupID INTEGER NOT NULL,
	GroupName TEXT NOT NULL,
	GroupT TEXT NOT NULL,
	Code TEXT NOT NULL,
	CodeUsp TEXT,
	NameT TEXT,
	Quantity REAL,
	Quantity2 REAL,
	Unit TEXT,
	Package INTEGER,
	NumBars INTEGER,
	Price REAL,
	Amount REAL,
	Amount2 REAL,
	Dimension TEXT
);

INSERT INTO tblMaterialList VALUES
	(1, 'Profili', 'PVC profili', '101201', 'U-101201', 'Okvir S70 bijeli', 32.5, 39.0, 'm', -1, 6, 8.4, 273.0, 327.6, '6500 mm'),
	(1, 'Profili', 'PVC profili', '101305', 'U-101305', 'Krilo S70 bijelo', 28.4, 32.5, 'm', -1, 5, 9.1, 258.44, 295.75, '6500 mm'),
	(1, 'Profili', 'PVC profili', '102110', '', 'Stulp profil S70', 4.2, 6.5, 'm', -1, 1, 7.8, 32.76, 50.7, '6500 mm'),
	(2, 'Aluminij', 'Aluminijski profili', 'A75-010', 'U-A75010', 'Okvir A75 antracit', 12.6, 14.0, 'm', -1, 2, 21.5, 270.9, 301.0, '7000 mm'),
	(2, 'Aluminij', 'Aluminijski profili', 'A75-020', '', 'Krilo A75 antracit', 10.1, 14.0, 'm', -1, 2, 23.0, 232.3, 322.0, '7000 mm'),
	(3, 'Profili - DRVO', 'Drvo', 'D68-HR', '', 'Hrast lamelirani 68x78', 4.5, 4.5, 'm3', -1, 6, 1150.0, 51.75, 51.75, '0,0450 m3'),
	(3, 'Profili - DRVO', 'Drvo', 'D68-HR2', '', 'Hrast lamelirani 68x92', 2.4, 2.4, 'm3', -1, 2, 1180.0, 18.88, 18.88, '0,0160 m3'),
	(4, 'Okovi', 'Okovi', 'OK-100', 'U-OK100', 'Kvaka bijela', 6, 6, 'kom', 10, -1, 12.0, 72.0, 72.0, ''),
	(4, 'Okovi', 'Okovi', 'OK-220', '', 'Okov okretno-nagibni', 6, 6, 'kom', 1, -1, 45.0, 270.0, 270.0, '');

-- Company, Customer, Object and Documents are Field settings (expressions: string literals in quotes).
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptMaterialList', 'DataSource', 'DataSource', 'SELECT [GroupID], [GroupName], [GroupT], [Code], [CodeUsp], [NameT], [Quantity], [Quantity2], [Unit], [Package], [NumBars], [Price], [Amount], [Amount2], [Dimension] FROM [tblMaterialList]'),
	(1, 'RptMaterialList', 'DataSource', 'DataSourceOrderBy', '[GroupID], [Code]'),
	(1, 'RptMaterialList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptMaterialList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptMaterialList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptMaterialList', 'Variable', 'MarginTop', '10'),
	(1, 'RptMaterialList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptMaterialList', 'Variable', 'GroupNewPage', '0'),
	(1, 'RptMaterialList', 'Variable', 'MaterialUspCode', '1'),
	(1, 'RptMaterialList', 'Variable', 'PrintPrices', '1'),
	(1, 'RptMaterialList', 'Variable', 'PrintNettoPrices', '1'),
	(1, 'RptMaterialList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptMaterialList', 'Variable', 'ExportFileName', 'Lista materijala'),
	(1, 'RptMaterialList', 'Field', 'Company', '"Alnovik d.o.o."'),
	(1, 'RptMaterialList', 'Field', 'Customer', '"Građevinar d.o.o., Savska 5, Zagreb"'),
	(1, 'RptMaterialList', 'Field', 'Object', '"Stambena zgrada Savica"'),
	(1, 'RptMaterialList', 'Field', 'Documents', '"105, 112"');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptMaterialList_lblHeading', 'LISTA MATERIJALA', 'LISTA MATERIJALA', 'MATERIAL LIST'),
	('RptMaterialList_lblCustomer', 'Kupac: ', 'Kupac: ', 'Customer: '),
	('RptMaterialList_lblObject', 'Objekt: ', 'Objekt: ', 'Site: '),
	('RptMaterialList_lblDocs', 'Radni nalozi: ', 'Radni nalozi: ', 'Work orders: '),
	('RptMaterialList_lblCode', 'Šifra', 'Šifra', 'Code'),
	('RptMaterialList_lblMaterial', 'Naziv materijala', 'Naziv materijala', 'Material'),
	('RptMaterialList_lblQuantity', 'Količina', 'Količina', 'Quantity'),
	('RptMaterialList_lblGroupSum', 'Ukupno:', 'Ukupno:', 'Total:'),
	('RptMaterialList_lblFooterSum', 'Sveukupno:', 'Sveukupno:', 'Grand total:');
