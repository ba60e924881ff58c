-- RptDeliveryList (delivery note): sample delivery lines and the report's settings (user 1).
-- Start: obdaDor.exe RptDeliveryList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1

-- One row per delivered position; BrDok = delivery note, RN/RNSt/RNStOkv = work order / position / frame,
-- Napomena = the delivery note's remark (printed once in its group footer, so the same on each of its rows).
CREATE TABLE tblDeliveryList (
	BrDok TEXT NOT NULL,
	Datum DATE NOT NULL,
	PartnerID INTEGER NOT NULL,
	Pozicija TEXT,
	Objekt TEXT,
	RN TEXT,
	RNSt TEXT,
	RNStOkv TEXT,
	Kolicina INTEGER,
	Jm TEXT,
	Kracna TEXT,
	Napomena TEXT
);

INSERT INTO tblDeliveryList VALUES
	('OT-1/2024', '2024-03-15', 101, 'Prozor PVC 120x140', 'Stambena zgrada Savica', '105', '1', '1', 4, 'kom', 'K-07', 'Istovar na gradilištu, ulaz iz Savske.'),
	('OT-1/2024', '2024-03-15', 101, 'Balkonska vrata 90x220', 'Stambena zgrada Savica', '105', '2', '1', 2, 'kom', 'K-07', 'Istovar na gradilištu, ulaz iz Savske.'),
	('OT-1/2024', '2024-03-15', 101, 'Rolete ALU 120x140', 'Stambena zgrada Savica', '105', '3', '0', 4, 'kom', 'K-08', 'Istovar na gradilištu, ulaz iz Savske.'),
	('OT-2/2024', '2024-03-18', 102, 'Ulazna vrata ALU 100x210', 'Kuća Horvat', '112', '1', '1', 1, 'kom', 'K-02', 'Montaža 20.03.2024.'),
	('OT-2/2024', '2024-03-18', 102, 'Prozor drvo-ALU 60x60', 'Kuća Horvat', '112', '2', '1', 3, 'kom', 'K-02', 'Montaža 20.03.2024.');

INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptDeliveryList', 'DataSource', 'DataSource', 'SELECT d.[BrDok], d.[Datum], p.[Naziv] AS [Partner], d.[PartnerID], p.[Adresa] AS [PartnerAdresa], p.[Posta] AS [PartnerPosta], p.[Mjesto] AS [PartnerMjesto], p.[Drzava] AS [PartnerDrzava], d.[Pozicija], d.[Objekt], d.[RN], d.[RNSt], d.[RNStOkv], d.[Kolicina], d.[Jm], d.[Kracna], d.[Napomena] FROM [tblDeliveryList] AS d INNER JOIN [tblPartner] AS p ON p.[IDPartner] = d.[PartnerID]'),
	(1, 'RptDeliveryList', 'DataSource', 'DataSourceOrderBy', '[BrDok], [RN], [RNSt]'),
	(1, 'RptDeliveryList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptDeliveryList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptDeliveryList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptDeliveryList', 'Variable', 'MarginTop', '10'),
	(1, 'RptDeliveryList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptDeliveryList', 'Variable', 'CustomerFormat', '$Naziv$, $AdresaF$'),
	(1, 'RptDeliveryList', 'Variable', 'GroupByObjects', '0'),
	(1, 'RptDeliveryList', 'Variable', 'GroupNewPage', '0'),
	(1, 'RptDeliveryList', 'Variable', 'ShowObject', '2'),
	(1, 'RptDeliveryList', 'Variable', 'ShowSignatures', '1'),
	(1, 'RptDeliveryList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptDeliveryList', 'Variable', 'ExportFileName', 'Otpremnica'),
	(1, 'RptDeliveryList', 'Field', 'Company', '"Alnovik d.o.o."');
