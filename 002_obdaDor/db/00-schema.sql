-- obdaDor database: SQLite, read through unixODBC (driver SQLite3).
-- Build: cat 002_obdaDor/db/*.sql | sqlite3 obdaDor.db   (this file sorts first)
-- Connection argument: "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db"
-- The tables the code itself reads (ReportSettings, Translations, ReportUtil) and the rows all reports share.
-- Each report adds its own file <Report>.sql: its sample table(s) and its tblReportPostavke rows.

-- Settings per user and report. Tip: Variable, Field (Vrijednost is an expression, e.g. "ACME d.o.o." with the quotes),
-- Parameter, DataSource (SQL text; ...OrderBy rows hold an ORDER BY list), Translation, Permission_<Width|Height|...>.
CREATE TABLE tblReportPostavke (
	Korisnik INTEGER NOT NULL,
	Report TEXT NOT NULL,
	Varijabla TEXT NOT NULL,
	Vrijednost TEXT,
	Tip TEXT NOT NULL
);

-- Translations: IndeksKey = <ReportName>_lbl<Key>; Opis<Language> per language (1 Hrv, 2 Eng, 3 Nje, ...).
-- An untranslated language holds '' (as the code's own translation tool writes it).
CREATE TABLE tblPrijevod (
	Grupa TEXT NOT NULL DEFAULT '04',
	IndeksKey TEXT NOT NULL,
	OpisHrv TEXT DEFAULT '',
	OpisEng TEXT DEFAULT '',
	OpisNje TEXT DEFAULT '',
	OpisSlo TEXT DEFAULT '',
	OpisSrb TEXT DEFAULT '',
	OpisBos TEXT DEFAULT '',
	OpisMak TEXT DEFAULT '',
	OpisAlb TEXT DEFAULT '',
	OpisIta TEXT DEFAULT '',
	OpisSwe TEXT DEFAULT '',
	OpisFra TEXT DEFAULT '',
	OpisDef TEXT DEFAULT '',
	Azuriran INTEGER DEFAULT 1,
	[Replace] INTEGER DEFAULT 0
);

-- The company (letterhead, IDTvrtka = 1).
CREATE TABLE tblTvrtka (
	IDTvrtka INTEGER PRIMARY KEY,
	Naziv TEXT,
	Djelatnost TEXT,
	Adresa TEXT,
	Posta TEXT,
	Mjesto TEXT,
	Drzava TEXT,
	OIB TEXT,
	PDVID TEXT,
	MatBr TEXT,
	Telefon TEXT,
	Fax TEXT,
	Email TEXT,
	Banka TEXT
);

-- Partners (customers; Zastupnik = 1 marks an agent, whose letterhead ZasKey selects).
CREATE TABLE tblPartner (
	IDPartner INTEGER PRIMARY KEY,
	Sifra TEXT,
	Naziv TEXT,
	Djelatnost TEXT,
	Adresa TEXT,
	Posta TEXT,
	Mjesto TEXT,
	Drzava TEXT,
	OIB TEXT,
	PDVID TEXT,
	MatBr TEXT,
	Telefon TEXT,
	Fax TEXT,
	Gsm TEXT,
	Email TEXT,
	Banka TEXT,
	Zastupnik INTEGER NOT NULL DEFAULT 0,
	ZasKey TEXT DEFAULT ''
);

INSERT INTO tblTvrtka VALUES (1, 'Alnovik d.o.o.', 'Proizvodnja PVC i ALU stolarije', 'Industrijska 12', '10000', 'Zagreb', 'Hrvatska', '12345678903', 'HR12345678903', '0123456', '01 2345 678', '01 2345 679', 'info@alnovik.hr', 'HR1723600001101234565');

INSERT INTO tblPartner VALUES (101, '101', 'Građevinar d.o.o.', '', 'Savska 5', '10000', 'Zagreb', 'Hrvatska', '98765432106', 'HR98765432106', '0765432', '01 6543 210', '', '091 234 5678', 'nabava@gradevinar.hr', '', 0, '');
INSERT INTO tblPartner VALUES (102, '102', 'Ivan Horvat', '', 'Lipa 3', '21000', 'Split', 'Hrvatska', '11223344556', '', '', '021 345 678', '', '098 765 4321', 'ivan.horvat@example.hr', '', 0, '');
INSERT INTO tblPartner VALUES (103, '103', 'Stolarija Kos d.o.o.', '', 'Trg bana 7', '31000', 'Osijek', 'Hrvatska', '55667788990', 'HR55667788990', '0998877', '031 222 333', '031 222 334', '', 'ured@stolarija-kos.hr', '', 0, '');
INSERT INTO tblPartner VALUES (201, 'Z01', 'Zastupstvo Jug d.o.o.', 'Zastupanje i montaža stolarije', 'Obala 1', '20000', 'Dubrovnik', 'Hrvatska', '33445566778', 'HR33445566778', '0334455', '020 111 222', '020 111 223', '', 'jug@alnovik.hr', 'HR2124020061100123456', 1, 'JUG');

-- Headings of RptDeliveryList and RptPaymentList (languages 1 and 2).
INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptDeliveryList_lblHeading', 'OTPREMNICA br.', 'OTPREMNICA br.', 'DELIVERY NOTE No.'),
	('RptDeliveryList_lblDate', 'Datum:', 'Datum:', 'Date:'),
	('RptDeliveryList_lblRb', 'Rb', 'Rb', 'No.'),
	('RptDeliveryList_lblName', 'Pozicija \ objekt', 'Pozicija / objekt', 'Position / site'),
	('RptDeliveryList_lblQuantity', 'Kol.', 'Količina', 'Qty'),
	('RptDeliveryList_lblJm', 'Jm', 'JM', 'Unit'),
	('RptDeliveryList_lblDocRel', 'Rn', 'RN', 'WO'),
	('RptDeliveryList_lblKracna', 'Kracna', 'Kracna', 'Cart'),
	('RptDeliveryList_lblDelivered', '(Predao)', '(Predao)', '(Delivered by)'),
	('RptDeliveryList_lblReceived', '(Primio)', '(Primio)', '(Received by)'),
	('RptPaymentList_lblHeading', 'Evidencija plaćanja računa', 'Evidencija plaćanja računa', 'Invoice payment record'),
	('RptPaymentList_lblInvoice', 'Račun', 'Br. računa', 'Invoice'),
	('RptPaymentList_lblInvoiceDate', 'Datum rač.', 'Datum rač.', 'Inv. date'),
	('RptPaymentList_lblCustomer', 'Kupac', 'Kupac', 'Customer'),
	('RptPaymentList_lblPaymentType', 'Način plaćanja', 'Način plaćanja', 'Payment type'),
	('RptPaymentList_lblLastPayment', 'Zadnja upl.', 'Zadnja upl.', 'Last paym.'),
	('RptPaymentList_lblAmount', 'Iznos', 'Za platiti', 'Amount'),
	('RptPaymentList_lblPayAmount', 'Plaćeno', 'Plaćeno', 'Paid'),
	('RptPaymentList_lblNotPayAmount', 'Neplaćeno', 'Neplaćeno', 'Unpaid'),
	('RptPaymentList_lblFooterSum', 'Sveukupno:', 'Ukupno:', 'Grand total:');
