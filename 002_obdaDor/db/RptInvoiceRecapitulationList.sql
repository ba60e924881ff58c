-- RptInvoiceRecapitulationList (invoices summed by type, grouped by sales channel and customer): sample sums and
-- the report's settings (user 1).
-- Start: obdaDor.exe RptInvoiceRecapitulationList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per channel (GroupValue), customer and document type (TypeValue) in March 2024.
CREATE TABLE tblInvoiceRecapitulationList (
	GroupValue TEXT NOT NULL,
	IDPartner INTEGER NOT NULL,
	TypeValue TEXT NOT NULL,
	AmountBeforeTax REAL NOT NULL,
	TaxAmount REAL NOT NULL,
	Amount REAL NOT NULL
);

INSERT INTO tblInvoiceRecapitulationList VALUES
	('Veleprodaja', 101, 'Račun R1', 4044.00, 960.60, 5004.60),
	('Veleprodaja', 101, 'Račun za predujam', 800.00, 200.00, 1000.00),
	('Veleprodaja', 103, 'Račun R1', 3200.00, 800.00, 4000.00),
	('Maloprodaja', 102, 'Gotovinski račun', 960.00, 240.00, 1200.00),
	('Maloprodaja', 102, 'Odobrenje', -200.00, -50.00, -250.00);

-- SubGroupValue (the customer) is overwritten with CustomerNameFormat (CustomerColumn).
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptInvoiceRecapitulationList', 'DataSource', 'DataSource', 'SELECT r.[GroupValue], p.[Naziv] AS [SubGroupValue], r.[TypeValue], r.[AmountBeforeTax], r.[TaxAmount], r.[Amount], p.[IDPartner], p.[Naziv] AS [Partner], p.[Adresa], p.[Posta], p.[Mjesto], p.[Drzava], p.[OIB], p.[PDVID], p.[MatBr], p.[Telefon], p.[Fax] FROM [tblInvoiceRecapitulationList] AS r INNER JOIN [tblPartner] AS p ON p.[IDPartner] = r.[IDPartner]'),
	(1, 'RptInvoiceRecapitulationList', 'DataSource', 'DataSourceOrderBy', '[GroupValue] DESC, [SubGroupValue], [TypeValue]'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'MarginTop', '10'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'DateBegin', '01.03.2024.'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'DateEnd', '31.03.2024.'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'GroupVisible', '1'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'SubGroupVisible', '1'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'CustomerNameFormat', '$Naziv$ ($Sifra$), $Posta$ $Mjesto$'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'CustomerColumn', 'SubGroupValue'),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptInvoiceRecapitulationList', 'Variable', 'ExportFileName', 'Rekapitulacija racuna');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptInvoiceRecapitulationList_lblHeading', 'Rekapitulacija računa:', 'Rekapitulacija računa:', 'Invoice summary:'),
	('RptInvoiceRecapitulationList_lblType', 'Vrsta', 'Vrsta dokumenta', 'Document type'),
	('RptInvoiceRecapitulationList_lblAmountBeforeTax', 'Iznos', 'Osnovica', 'Net amount'),
	('RptInvoiceRecapitulationList_lblTaxAmount', 'PDV', 'PDV', 'VAT'),
	('RptInvoiceRecapitulationList_lblAmount', 'Iznos s PDV-om', 'Iznos s PDV-om', 'Amount incl. VAT'),
	('RptInvoiceRecapitulationList_lblGroupSum', 'Ukupno:', 'Ukupno:', 'Total:'),
	('RptInvoiceRecapitulationList_lblFooterSum', 'SVEUKUPNO:', 'SVEUKUPNO:', 'GRAND TOTAL:');
