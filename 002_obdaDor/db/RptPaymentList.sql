-- RptPaymentList (invoice payment record): sample invoices with their payments and the report's settings (user 1).
-- Start: obdaDor.exe RptPaymentList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per invoice; dates are text as the report prints them (the text boxes have no output format).
CREATE TABLE tblPaymentList (
	BrRac TEXT NOT NULL,
	DatRac TEXT,
	IDPartner INTEGER NOT NULL,
	NacinPlacanja TEXT,
	ZadnjaUplata TEXT,
	ZaPlatiti NUMERIC NOT NULL,
	Placeno NUMERIC NOT NULL,
	Neplaceno NUMERIC NOT NULL
);

INSERT INTO tblPaymentList VALUES
	('12-1-1', '04.03.2024.', 101, 'Transakcijski račun', '20.03.2024.', 15625.00, 10000.00, 5625.00),
	('13-1-1', '06.03.2024.', 102, 'Gotovina', '06.03.2024.', 2480.50, 2480.50, 0),
	('14-1-1', '11.03.2024.', 103, 'Transakcijski račun', '', 7312.40, 0, 7312.40),
	('15-1-1', '18.03.2024.', 101, 'Kartica', '25.03.2024.', 1200.00, 600.00, 600.00);

-- The footer sums Iznos (the invoice amount) while the lines show ZaPlatiti: the query gives both.
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptPaymentList', 'DataSource', 'DataSource', 'SELECT r.[BrRac], r.[DatRac], r.[NacinPlacanja], r.[ZadnjaUplata], r.[ZaPlatiti], r.[Placeno], r.[Neplaceno], r.[ZaPlatiti] AS [Iznos], p.[IDPartner], p.[Naziv] AS [Partner], p.[Adresa], p.[Posta], p.[Mjesto], p.[Drzava], p.[OIB], p.[PDVID], p.[MatBr], p.[Telefon], p.[Fax] FROM [tblPaymentList] AS r INNER JOIN [tblPartner] AS p ON p.[IDPartner] = r.[IDPartner]'),
	(1, 'RptPaymentList', 'DataSource', 'DataSourceOrderBy', '[BrRac]'),
	(1, 'RptPaymentList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptPaymentList', 'Variable', 'PageOrientation', 'L'),
	(1, 'RptPaymentList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptPaymentList', 'Variable', 'MarginTop', '10'),
	(1, 'RptPaymentList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptPaymentList', 'Variable', 'CustomerNameFormat', '$Naziv$ ($Sifra$), $Mjesto$'),
	(1, 'RptPaymentList', 'Variable', 'ShowPaymentType', '1'),
	(1, 'RptPaymentList', 'Variable', 'ShowLastPayment', '1'),
	(1, 'RptPaymentList', 'Variable', 'ShowInvoiceDate', '1'),
	(1, 'RptPaymentList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptPaymentList', 'Variable', 'ExportFileName', 'Evidencija placanja');
