-- RptBillByCustomersList (invoiced amounts per customer in a period): sample sums and the report's settings (user 1).
-- Start: obdaDor.exe RptBillByCustomersList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per customer: invoiced amount without VAT, VAT and total, March 2024.
CREATE TABLE tblBillByCustomersList (
	IDPartner INTEGER NOT NULL,
	Iznos REAL NOT NULL,
	IznosPDV REAL NOT NULL,
	UkIznos REAL NOT NULL
);

INSERT INTO tblBillByCustomersList VALUES
	(101, 4844.00, 1160.60, 6004.60),
	(102, 760.00, 190.00, 950.00),
	(103, 3200.00, 800.00, 4000.00);

-- Partner is overwritten with CustomerNameFormat.
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptBillByCustomersList', 'DataSource', 'DataSource', 'SELECT p.[IDPartner], p.[Naziv] AS [Partner], p.[Adresa], p.[Posta], p.[Mjesto], p.[Drzava], p.[OIB], p.[PDVID], p.[MatBr], p.[Telefon], p.[Fax], b.[Iznos], b.[IznosPDV], b.[UkIznos] FROM [tblBillByCustomersList] AS b INNER JOIN [tblPartner] AS p ON p.[IDPartner] = b.[IDPartner]'),
	(1, 'RptBillByCustomersList', 'DataSource', 'DataSourceOrderBy', '[Partner]'),
	(1, 'RptBillByCustomersList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptBillByCustomersList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptBillByCustomersList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptBillByCustomersList', 'Variable', 'MarginTop', '10'),
	(1, 'RptBillByCustomersList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptBillByCustomersList', 'Variable', 'DateBegin', '01.03.2024.'),
	(1, 'RptBillByCustomersList', 'Variable', 'DateEnd', '31.03.2024.'),
	(1, 'RptBillByCustomersList', 'Variable', 'PrintOIB', '1'),
	(1, 'RptBillByCustomersList', 'Variable', 'CustomerNameFormat', '$Naziv$, $Posta$ $Mjesto$'),
	(1, 'RptBillByCustomersList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptBillByCustomersList', 'Variable', 'ExportFileName', 'Racuni po kupcima');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptBillByCustomersList_lblHeading', 'Rekapitulacija računa po kupcima:', 'Rekapitulacija računa po kupcima:', 'Invoices by customer:'),
	('RptBillByCustomersList_lblCustomer', 'Kupac', 'Kupac', 'Customer'),
	('RptBillByCustomersList_lblOIB', 'OIB', 'OIB', 'VAT ID'),
	('RptBillByCustomersList_lblAmount', 'Iznos', 'Iznos', 'Net amount'),
	('RptBillByCustomersList_lblPDV', 'PDV', 'PDV', 'VAT'),
	('RptBillByCustomersList_lblFinalAmount', 'Iznos s PDV-om', 'Iznos s PDV-om', 'Amount incl. VAT'),
	('RptBillByCustomersList_lblFooterSum', 'Sveukupno:', 'Sveukupno:', 'Grand total:');
