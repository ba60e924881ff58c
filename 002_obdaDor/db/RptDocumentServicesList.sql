-- RptDocumentServicesList (services done on a work order, per position): sample orders and the report's settings (user 1).
-- Start: obdaDor.exe RptDocumentServicesList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1
-- The report prints one order: DataSource picks BrDok '24-0015'; change its WHERE to '24-0016' for the other one.

-- One row per service line: BrSt/Naziv = position, Kolicina pieces, MjJedinica = measure in Jm, Iznos = MjJedinica * Cijena.
CREATE TABLE tblDocumentServicesList (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrSt TEXT NOT NULL,
	Rb INTEGER NOT NULL,
	Naziv TEXT,
	NazivMaterijal TEXT,
	Kolicina INTEGER NOT NULL,
	MjJedinica REAL NOT NULL,
	Jm TEXT,
	Cijena REAL NOT NULL,
	Iznos REAL NOT NULL,
	Kupac TEXT,
	Montazer TEXT,
	Valuta TEXT
);

INSERT INTO tblDocumentServicesList VALUES
	('RN', '24-0015', '1', 1, 'Prozor PVC 120x140', 'Montaža prozora', 4, 6.72, 'm2', 25.00, 168.00, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0015', '1', 2, 'Prozor PVC 120x140', 'Demontaža starog prozora', 4, 4, 'kom', 15.00, 60.00, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0015', '1', 3, 'Prozor PVC 120x140', 'Obrada špaleta', 4, 20.80, 'm', 6.50, 135.20, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0015', '2', 1, 'Balkonska vrata 90x220', 'Montaža vrata', 2, 3.96, 'm2', 25.00, 99.00, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0015', '2', 2, 'Balkonska vrata 90x220', 'Obrada špaleta', 2, 10.60, 'm', 6.50, 68.90, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0015', '3', 1, 'Rolete ALU 120x140', 'Montaža rolete', 4, 4, 'kom', 30.00, 120.00, 'Građevinar d.o.o., Zagreb', 'Marko Jurić', 'EUR'),
	('RN', '24-0016', '1', 1, 'Ulazna vrata ALU 100x210', 'Montaža vrata', 1, 2.10, 'm2', 28.00, 58.80, 'Stolarija Kos d.o.o., Osijek', 'Tomislav Perić', 'EUR'),
	('RN', '24-0016', '1', 2, 'Ulazna vrata ALU 100x210', 'Ugradnja praga', 1, 1, 'm', 12.00, 12.00, 'Stolarija Kos d.o.o., Osijek', 'Tomislav Perić', 'EUR'),
	('RN', '24-0016', '2', 1, 'Fiksni prozor PVC 200x150', 'Montaža prozora', 2, 6.00, 'm2', 25.00, 150.00, 'Stolarija Kos d.o.o., Osijek', 'Tomislav Perić', 'EUR');

INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptDocumentServicesList', 'DataSource', 'DataSource', 'SELECT * FROM [tblDocumentServicesList] WHERE [BrDok] = ''24-0015'''),
	(1, 'RptDocumentServicesList', 'DataSource', 'DataSourceOrderBy', '[BrSt], [Rb]'),
	(1, 'RptDocumentServicesList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptDocumentServicesList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptDocumentServicesList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptDocumentServicesList', 'Variable', 'MarginTop', '10'),
	(1, 'RptDocumentServicesList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptDocumentServicesList', 'Variable', 'Currency', 'EUR'),
	(1, 'RptDocumentServicesList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptDocumentServicesList', 'Variable', 'ExportFileName', 'Usluge 24-0015');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptDocumentServicesList_lblHeading', 'Rekapitulacija usluga br. ', 'Rekapitulacija usluga br.', 'Services summary no.'),
	('RptDocumentServicesList_lblCustomer', 'Kupac: ', 'Kupac: ', 'Customer: '),
	('RptDocumentServicesList_lblAssembler', 'Montažer: ', 'Montažer: ', 'Fitter: '),
	('RptDocumentServicesList_lblItem', 'Pozicija', 'Pozicija / usluga', 'Position / service'),
	('RptDocumentServicesList_lblQuantity', 'Količina', 'Količina', 'Quantity'),
	('RptDocumentServicesList_lblUnit', 'Mj. jedinica', 'Mjera', 'Measure'),
	('RptDocumentServicesList_lblPrice', 'Cijena', 'Cijena', 'Price'),
	('RptDocumentServicesList_lblAmount', 'Iznos', 'Iznos', 'Amount'),
	('RptDocumentServicesList_lblFinalAmount', 'UKUPNO', 'UKUPNO', 'TOTAL');
