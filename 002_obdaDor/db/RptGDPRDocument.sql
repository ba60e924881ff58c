-- RptGDPRDocument (personal data consent, one partner a page): sample consents and the report's settings (user 1).
-- Start: obdaDor.exe RptGDPRDocument 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per partner asked for consent, with the date of the form.
CREATE TABLE tblGDPRDocument (
	IDPartner INTEGER NOT NULL,
	Datum DATE NOT NULL
);

INSERT INTO tblGDPRDocument VALUES
	(102, '2024-03-06'),
	(101, '2024-03-18');

INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptGDPRDocument', 'DataSource', 'DataSource', 'SELECT p.[IDPartner], p.[Naziv], p.[Adresa], p.[Posta], p.[Mjesto], p.[Drzava], p.[OIB], p.[Email], p.[Telefon], g.[Datum] FROM [tblGDPRDocument] AS g INNER JOIN [tblPartner] AS p ON p.[IDPartner] = g.[IDPartner]'),
	(1, 'RptGDPRDocument', 'DataSource', 'DataSourceOrderBy', 'p.[IDPartner]'),
	(1, 'RptGDPRDocument', 'Variable', 'FontName', 'Arial'),
	(1, 'RptGDPRDocument', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptGDPRDocument', 'Variable', 'MarginLeft', '20'),
	(1, 'RptGDPRDocument', 'Variable', 'MarginTop', '15'),
	(1, 'RptGDPRDocument', 'Variable', 'MarginBottom', '15'),
	(1, 'RptGDPRDocument', 'Variable', 'CustomerFormat', '$Naziv$$NoviRed$$AdresaF$$NoviRed$OIB: $OIB$, e-mail: $Email$'),
	(1, 'RptGDPRDocument', 'Variable', 'GDPRText', 'Suglasan/suglasna sam da Alnovik d.o.o., Industrijska 12, Zagreb, kao voditelj obrade prikuplja i obrađuje moje osobne podatke (ime i prezime, adresa, OIB, telefon, e-mail) u svrhu izrade ponude, ugovora, isporuke i montaže stolarije te izdavanja računa. Podaci se čuvaju dok traju zakonske obveze čuvanja dokumentacije. Imam pravo na pristup, ispravak i brisanje podataka te pravo prigovora nadzornom tijelu (AZOP). Privolu mogu povući u svakom trenutku pisanim putem.'),
	(1, 'RptGDPRDocument', 'Variable', 'ExportDirectory', ''),
	(1, 'RptGDPRDocument', 'Variable', 'ExportFileName', 'Privola GDPR');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptGDPRDocument_lblHeading', 'PRIVOLA ZA OBRADU OSOBNIH PODATAKA', 'PRIVOLA ZA OBRADU OSOBNIH PODATAKA', 'CONSENT TO PERSONAL DATA PROCESSING'),
	('RptGDPRDocument_lblCustomer', 'Ispitanik:', 'Ispitanik:', 'Data subject:'),
	('RptGDPRDocument_lblOib', 'OIB:', 'OIB:', 'Tax no.:'),
	('RptGDPRDocument_lblDate', 'Datum:', 'U Zagrebu,', 'Zagreb,'),
	('RptGDPRDocument_lblSignature', '(potpis ispitanika)', '(potpis ispitanika)', '(signature)');
