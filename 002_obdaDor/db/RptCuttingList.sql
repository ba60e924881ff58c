-- RptCuttingList (cutting list): three sample work orders with their positions, the materials per position,
-- notes, varnishes and extra components, and the report's settings (user 1).
-- Start: obdaDor.exe RptCuttingList 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1
-- Sketches: the Field SketchDir names the folder of the position sketches <VrDok>-<BrDok>-<BrSt>.bmp (e.g. RN-105-1.bmp),
-- here "sketches" under the working directory. None are shipped; a missing file leaves the sketch empty.

-- One row per position of a work order (VrDok 'RN', BrDok = work order, BrSt = position). PnID = production order,
-- RnStBrOk / RnStBrKr = frames / wings of one unit, ImaRoletu = the position has a roller shutter.
CREATE TABLE tblCuttingList (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrDokF TEXT NOT NULL,
	BrSt TEXT NOT NULL,
	PnID INTEGER NOT NULL,
	PnBrDokF TEXT NOT NULL,
	PnBrSt TEXT NOT NULL,
	PartnerID INTEGER NOT NULL,
	Kolicina INTEGER NOT NULL,
	RnStBrOk INTEGER NOT NULL,
	RnStBrKr INTEGER NOT NULL,
	ImaRoletu INTEGER NOT NULL,
	Naziv TEXT NOT NULL,
	Serija TEXT NOT NULL,
	Boja TEXT NOT NULL,
	TipBrtvi TEXT NOT NULL,
	Pogled TEXT NOT NULL,
	Oznaka TEXT NOT NULL,
	Objekt TEXT NOT NULL,
	DatIsp DATE NOT NULL,
	Napomena TEXT NOT NULL,
	Opis TEXT NOT NULL,
	GlNapomena TEXT NOT NULL,
	TipPozicije TEXT NOT NULL
);

INSERT INTO tblCuttingList VALUES
	('RN', '105', '105/2024', '1', 7, 'PN-7/2024', '1', 101, 4, 1, 2, 1, 'Prozor dvokrilni 1200x1400', 'S70', 'Bijela', 'Siva', 'Iznutra', 'P1', 'Stambena zgrada Savica', '2024-03-15', 'Montaža na 2. katu', 'Okretno-nagibni, stulp', 'Hitno: isporuka do 15.03.', 'PROZOR'),
	('RN', '105', '105/2024', '2', 7, 'PN-7/2024', '2', 101, 2, 1, 1, 0, 'Balkonska vrata 900x2200', 'S70', 'Bijela', 'Siva', 'Iznutra', 'V1', 'Stambena zgrada Savica', '2024-03-15', 'Prag nizak', 'Okretno-nagibna', 'Hitno: isporuka do 15.03.', 'VRATA'),
	('RN', '105', '105/2024', '3', 7, 'PN-7/2024', '3', 101, 1, 1, 0, 0, 'Fiksni prozor 600x600', 'S70', 'Bijela', 'Siva', 'Iznutra', 'F1', 'Stambena zgrada Savica', '2024-03-15', '', 'Fiksno ostakljenje', 'Hitno: isporuka do 15.03.', ''),
	('RN', '112', '112/2024', '1', 7, 'PN-7/2024', '4', 102, 1, 1, 1, 0, 'Ulazna vrata ALU 1000x2100', 'A75', 'Antracit', 'Crna', 'Izvana', 'UV', 'Kuća Horvat', '2024-03-18', 'Brava s tri točke', 'Otvaranje prema van', '', 'VRATA'),
	('RN', '112', '112/2024', '2', 7, 'PN-7/2024', '5', 102, 3, 1, 2, 0, 'Grilja ALU 1200x1400', 'A75', 'Zelena', 'Crna', 'Izvana', 'G1', 'Kuća Horvat', '2024-03-18', '', 'Pomične lamele', '', 'GRILJA'),
	('RN', '118', '118/2024', '1', 8, 'PN-8/2024', '1', 103, 1, 1, 2, 0, 'Klizna stijena HS 3000x2200', 'D68', 'Hrast', 'Smeđa', 'Iznutra', 'HS1', 'Vila Kos', '2024-03-20', 'Dizanje-klizanje', 'Drvo-aluminij', 'Paziti na lak', 'KLIZNA HS'),
	('RN', '118', '118/2024', '2', 8, 'PN-8/2024', '2', 103, 2, 1, 1, 0, 'Prozor drvo 800x1200', 'D68', 'Hrast', 'Smeđa', 'Iznutra', 'P2', 'Vila Kos', '2024-03-20', '', 'Okretno-nagibni', 'Paziti na lak', 'PROZOR');

-- The materials of each position; Vrsta says which subreport prints the row (each data source below selects one kind).
-- Kolicina is per unit: the subreports multiply it by the position's quantity.
CREATE TABLE tblCuttingListItems (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrSt TEXT NOT NULL,
	Vrsta TEXT NOT NULL,
	Grupa TEXT NOT NULL DEFAULT '',
	Sifra TEXT NOT NULL DEFAULT '',
	Naziv TEXT NOT NULL DEFAULT '',
	SifraArm TEXT NOT NULL DEFAULT '',
	Duljina REAL NOT NULL DEFAULT 0,
	Kut TEXT NOT NULL DEFAULT '',
	Sirina REAL NOT NULL DEFAULT 0,
	Visina REAL NOT NULL DEFAULT 0,
	Kolicina REAL NOT NULL DEFAULT 0,
	Jm TEXT NOT NULL DEFAULT '',
	Vrijednost TEXT NOT NULL DEFAULT '',
	Barcode TEXT NOT NULL DEFAULT ''
);

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Sifra, Naziv, SifraArm, Duljina, Kut, Kolicina) VALUES
	('RN', '105', '1', 'Profile', '101201', 'Okvir S70', 'AR-20', 1200, '45/45', 2),
	('RN', '105', '1', 'Profile', '101201', 'Okvir S70', 'AR-20', 1400, '45/45', 2),
	('RN', '105', '1', 'Profile', '101305', 'Krilo S70', '', 1316, '45/45', 4),
	('RN', '105', '1', 'Profile', '102110', 'Stulp S70', '', 1290, '90/90', 1),
	('RN', '105', '2', 'Profile', '101201', 'Okvir S70', 'AR-20', 900, '45/45', 2),
	('RN', '105', '2', 'Profile', '101201', 'Okvir S70', 'AR-20', 2200, '45/45', 2),
	('RN', '105', '2', 'Profile', '101305', 'Krilo S70', '', 2116, '45/45', 2),
	('RN', '105', '3', 'Profile', '101201', 'Okvir S70', '', 600, '45/45', 4),
	('RN', '112', '1', 'Profile', 'A75-010', 'Okvir A75', '', 1000, '45/45', 1),
	('RN', '112', '1', 'Profile', 'A75-010', 'Okvir A75', '', 2100, '45/45', 2),
	('RN', '112', '1', 'Profile', 'A75-030', 'Krilo vrata A75', '', 2020, '45/45', 2),
	('RN', '112', '2', 'Profile', 'A75-G10', 'Okvir grilje A75', '', 1400, '90/90', 2),
	('RN', '118', '1', 'Profile', 'HS-100', 'Okvir HS drvo', '', 3000, '90/90', 2),
	('RN', '118', '1', 'Profile', 'HS-200', 'Krilo HS drvo', '', 2150, '45/45', 4),
	('RN', '118', '2', 'Profile', 'D68-10', 'Okvir D68', '', 800, '45/45', 2),
	('RN', '118', '2', 'Profile', 'D68-10', 'Okvir D68', '', 1200, '45/45', 2);

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Sifra, Naziv, Duljina, Kolicina) VALUES
	('RN', '105', '1', 'Reinforcement', 'AR-20', 'Armatura čelik 20 mm', 1150, 2),
	('RN', '105', '2', 'Reinforcement', 'AR-20', 'Armatura čelik 20 mm', 2150, 2),
	('RN', '105', '2', 'Sill', 'PR-20', 'Prag ALU nizak', 900, 1),
	('RN', '112', '1', 'Sill', 'PR-30', 'Prag ALU s brtvom', 1000, 1);

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Sifra, Naziv, Sirina, Visina, Kolicina) VALUES
	('RN', '105', '1', 'Filling', 'STK-4-16-4', 'Staklo 4-16-4 Low-E', 520, 1212, 2),
	('RN', '105', '2', 'Filling', 'STK-4-16-4', 'Staklo 4-16-4 Low-E', 772, 2012, 1),
	('RN', '105', '3', 'Filling', 'STK-4-16-4', 'Staklo 4-16-4 Low-E', 512, 512, 1),
	('RN', '112', '1', 'Filling', 'PAN-24', 'Panel ALU 24 mm', 880, 1980, 1),
	('RN', '118', '1', 'Filling', 'STK-6-16-6', 'Staklo 6-16-6 kaljeno', 1380, 2010, 2),
	('RN', '118', '2', 'Filling', 'STK-4-16-4', 'Staklo 4-16-4 Low-E', 672, 1072, 1),
	('RN', '105', '1', 'Roller', 'ROL-ALU', 'Roleta ALU lamela 39', 1200, 1550, 1),
	('RN', '112', '2', 'Zaluzina', 'LAM-G', 'Lamele grilje pomične', 560, 1380, 2);

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Grupa, Sifra, Naziv, Kolicina, Jm) VALUES
	('RN', '105', '1', 'Fitting', '', 'OK-220', 'Okov okretno-nagibni', 1, 'kom'),
	('RN', '105', '1', 'Fitting', '', 'OK-100', 'Kvaka bijela', 1, 'kom'),
	('RN', '105', '2', 'Fitting', '', 'OK-220', 'Okov okretno-nagibni', 1, 'kom'),
	('RN', '105', '2', 'Fitting', '', 'OK-310', 'Balkonska ručica', 1, 'kom'),
	('RN', '112', '1', 'Fitting', '', 'BR-3T', 'Brava tri točke', 1, 'kom'),
	('RN', '112', '1', 'Fitting', '', 'SA-3', 'Šarka vrata', 3, 'kom'),
	('RN', '118', '1', 'Fitting', '', 'HS-OK', 'Okov dizanje-klizanje', 1, 'kpl'),
	('RN', '118', '2', 'Fitting', '', 'OK-220', 'Okov okretno-nagibni', 1, 'kom'),
	('RN', '105', '1', 'FittingSubGroup', 'Škare', 'OK-SK1', 'Škare 1200', 2, 'kom'),
	('RN', '105', '1', 'FittingSubGroup', 'Kutni prijenosi', 'OK-KP', 'Kutni prijenos', 4, 'kom'),
	('RN', '118', '1', 'FittingSubGroup', 'Kolica', 'HS-KL', 'Kolica HS 200 kg', 2, 'kom'),
	('RN', '105', '1', 'RollerSubGroup', 'Vodilice', 'ROL-V', 'Vodilica ALU 53', 2, 'kom'),
	('RN', '105', '1', 'RollerSubGroup', 'Kutija', 'ROL-K', 'Kutija 165 mm', 1, 'kom'),
	('RN', '105', '1', 'Gasket', '', 'BR-S70', 'Brtva S70 siva', 9.2, 'm'),
	('RN', '105', '2', 'Gasket', '', 'BR-S70', 'Brtva S70 siva', 8.4, 'm'),
	('RN', '105', '3', 'Gasket', '', 'BR-S70', 'Brtva S70 siva', 2.4, 'm'),
	('RN', '112', '1', 'Gasket', '', 'BR-A75', 'Brtva A75 crna', 6.2, 'm'),
	('RN', '118', '1', 'Gasket', '', 'BR-HS', 'Brtva HS četka', 10.4, 'm'),
	('RN', '118', '2', 'Gasket', '', 'BR-D68', 'Brtva D68 smeđa', 4.0, 'm'),
	('RN', '105', '1', 'Equipment', '', 'OP-KL', 'Klupčica unutarnja', 1, 'kom'),
	('RN', '105', '2', 'Equipment', '', 'OP-SIL', 'Silikon bijeli', 1, 'kom'),
	('RN', '105', '1', 'Joint', '', 'SP-90', 'Spojnica 90°', 4, 'kom');

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Naziv, Vrijednost) VALUES
	('RN', '105', '1', 'FittingConfig', 'Strana otvaranja', 'Desno'),
	('RN', '105', '1', 'FittingConfig', 'Mikroventilacija', 'Da'),
	('RN', '118', '1', 'FittingConfig', 'Strana otvaranja', 'Lijevo klizno'),
	('RN', '105', '1', 'RollerConfig', 'Pogon', 'Motor Somfy'),
	('RN', '105', '1', 'RollerConfig', 'Strana pogona', 'Desno');

INSERT INTO tblCuttingListItems (VrDok, BrDok, BrSt, Vrsta, Barcode) VALUES
	('RN', '105', '1', 'ItemBarcode', 'RN105-001'),
	('RN', '105', '2', 'ItemBarcode', 'RN105-002'),
	('RN', '112', '1', 'ItemBarcode', 'RN112-001');

-- Production-order notes per position (PnID, BrSt), work-order notes per document (Vrsta NAP_ALL / NAP_PROD / NAP_PROIZ)
-- and varnishes per position.
CREATE TABLE tblCuttingListNotes (
	PnID INTEGER NOT NULL,
	BrSt TEXT NOT NULL,
	Napomena TEXT NOT NULL
);

INSERT INTO tblCuttingListNotes VALUES
	(7, '3', 'Staklo sa zaštitnom folijom'),
	(8, '1', 'Lak nanositi u dva sloja');

CREATE TABLE tblCuttingListRnNotes (
	BrDok TEXT NOT NULL,
	Vrsta TEXT NOT NULL,
	Napomena TEXT NOT NULL
);

INSERT INTO tblCuttingListRnNotes VALUES
	('105', 'NAP_PROIZ', 'Proizvodnja: zavariti u ponedjeljak'),
	('105', 'NAP_PROD', 'Prodaja: kupac preuzima osobno'),
	('118', 'NAP_PROIZ', 'Proizvodnja: drvo sušiti 24 h');

CREATE TABLE tblCuttingListVarnishes (
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	BrSt TEXT NOT NULL,
	Naziv TEXT NOT NULL
);

INSERT INTO tblCuttingListVarnishes VALUES
	('RN', '118', '1', 'Temeljni lak'),
	('RN', '118', '1', 'Završni lak mat'),
	('RN', '118', '2', 'Temeljni lak');

-- Extra components per document (group header); Vrsta Fitting / Roller / Equipment / AdditionalComp.
CREATE TABLE tblCuttingListExtraComponents (
	PnID INTEGER NOT NULL,
	VrDok TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	Vrsta TEXT NOT NULL,
	Sifra TEXT NOT NULL,
	Naziv TEXT NOT NULL,
	Kolicina REAL NOT NULL,
	Jm TEXT NOT NULL
);

INSERT INTO tblCuttingListExtraComponents VALUES
	(7, 'RN', '105', 'Fitting', 'OK-900', 'Rezervne kvake', 2, 'kom'),
	(7, 'RN', '105', 'Equipment', 'OP-PUR', 'PU pjena 750 ml', 3, 'kom'),
	(8, 'RN', '118', 'AdditionalComp', 'CNC-01', 'Glodanje utora za kvaku', 1, 'kpl');

-- SubReportsData: Type;Level;Show[;FontSize] joined by ' ;; ' (Show All / Left / Right / NoShow); rows sharing a level and side
-- are stacked in one container (Fittings + Reinforcements, Gaskets + Equipments).
INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptCuttingList', 'DataSource', 'DataSource', 'SELECT c.[VrDok], c.[BrDok], c.[BrDokF], c.[BrSt], c.[PnID], c.[PnBrDokF], c.[PnBrSt], c.[Kolicina], c.[RnStBrOk], c.[RnStBrKr], c.[ImaRoletu], c.[Naziv], c.[Serija], c.[Boja], c.[TipBrtvi], c.[Pogled], c.[Oznaka], c.[Objekt], c.[DatIsp], c.[Napomena], c.[Opis], c.[GlNapomena], p.[Naziv] AS [Partner], p.[Sifra] AS [PartnerSifra], p.[Adresa] AS [PartnerAdresa], p.[Posta] AS [PartnerPosta], p.[Mjesto] AS [PartnerMjesto], p.[Drzava] AS [PartnerDrzava], p.[OIB] AS [PartnerOib], p.[PDVID] AS [PartnerPdvID], p.[MatBr] AS [PartnerMatBr], p.[Telefon] AS [PartnerTelefon], p.[Fax] AS [PartnerFax], p.[Gsm] AS [PartnerGsm], p.[Email] AS [PartnerEmail] FROM [tblCuttingList] AS c INNER JOIN [tblPartner] AS p ON p.[IDPartner] = c.[PartnerID]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceOrderBy', '[VrDok], [BrDok], [BrSt]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceTypes', 'SELECT [PnID], [VrDok], [BrDok], [BrSt], [ImaRoletu] AS [Rolete], [TipPozicije] FROM [tblCuttingList]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceNotes', 'SELECT [PnID], [BrSt], [Napomena] FROM [tblCuttingListNotes]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceRnNotes', 'SELECT [BrDok], [Vrsta], [Napomena] FROM [tblCuttingListRnNotes]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceVarnishes', 'SELECT [VrDok], [BrDok], [BrSt], [Naziv] FROM [tblCuttingListVarnishes]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceExtraComponents', 'SELECT [PnID], [VrDok], [BrDok], [Vrsta], [Sifra], [Naziv], [Kolicina], [Jm] FROM [tblCuttingListExtraComponents]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceExtraComponentsOrderBy', '[Vrsta], [Sifra]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceProfiles', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [SifraArm], [Duljina], [Kut], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Profile'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceProfilesOrderBy', '[Sifra], [Duljina] DESC'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceFillings', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Sirina], [Visina], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Filling'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceFittings', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Kolicina], [Jm] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Fitting'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceFittingsOrderBy', '[Sifra]'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceFittingsSubGroups', 'SELECT [VrDok], [BrDok], [BrSt], [Grupa], [Sifra], [Naziv], [Kolicina], [Jm] FROM [tblCuttingListItems] WHERE [Vrsta] = ''FittingSubGroup'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceRollersSubGroups', 'SELECT [VrDok], [BrDok], [BrSt], [Grupa], [Sifra], [Naziv], [Kolicina], [Jm] FROM [tblCuttingListItems] WHERE [Vrsta] = ''RollerSubGroup'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceFittingsConfigs', 'SELECT [VrDok], [BrDok], [BrSt], [Naziv], [Vrijednost] FROM [tblCuttingListItems] WHERE [Vrsta] = ''FittingConfig'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceRollersConfigs', 'SELECT [VrDok], [BrDok], [BrSt], [Naziv], [Vrijednost] FROM [tblCuttingListItems] WHERE [Vrsta] = ''RollerConfig'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceMaterials', 'SELECT [VrDok], [BrDok], [BrSt], [Vrsta], [Sifra], [Naziv], [Kolicina], [Jm] FROM [tblCuttingListItems] WHERE [Vrsta] IN (''Joint'', ''Equipment'', ''Gasket'')'),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceRollers', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Sirina], [Visina], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Roller'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceSills', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Duljina], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Sill'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceZaluzine', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Sirina], [Visina], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Zaluzina'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceReinforcements', 'SELECT [VrDok], [BrDok], [BrSt], [Sifra], [Naziv], [Duljina], [Kolicina] FROM [tblCuttingListItems] WHERE [Vrsta] = ''Reinforcement'''),
	(1, 'RptCuttingList', 'DataSource', 'DataSourceItemBarcode', 'SELECT [VrDok], [BrDok], [BrSt], [Barcode] FROM [tblCuttingListItems] WHERE [Vrsta] = ''ItemBarcode'''),
	(1, 'RptCuttingList', 'Variable', 'FontName', 'Arial'),
	(1, 'RptCuttingList', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptCuttingList', 'Variable', 'MarginLeft', '15'),
	(1, 'RptCuttingList', 'Variable', 'MarginTop', '10'),
	(1, 'RptCuttingList', 'Variable', 'MarginBottom', '14'),
	(1, 'RptCuttingList', 'Variable', 'IsPn', '0'),
	(1, 'RptCuttingList', 'Variable', 'ReportName', 'REZNA LISTA'),
	(1, 'RptCuttingList', 'Variable', 'SubReportsData', 'Profiles;1;Left ;; Fittings;1;Right ;; Reinforcements;1;Right ;; Fillings;2;Left ;; Gaskets;2;Right ;; Equipments;2;Right ;; Joints;2;NoShow ;; FittingsSubGroups;3;Left ;; FittingsConfigs;3;Right ;; Rollers;4;Left ;; RollersConfigs;4;Right ;; RollersSubGroups;5;All ;; Sills;6;Left ;; Zaluzine;6;Right ;; ItemBarcode;7;All ;; Note;8;All;9'),
	(1, 'RptCuttingList', 'Variable', 'SketchShow', 'All'),
	(1, 'RptCuttingList', 'Variable', 'SketchPos', 'LeftTop'),
	(1, 'RptCuttingList', 'Variable', 'SketchWidth', '40'),
	(1, 'RptCuttingList', 'Variable', 'SketchHeight', '40'),
	(1, 'RptCuttingList', 'Variable', 'PositionName', '$BrSt$. $Naziv$  Kol: $Kolicina$  [$Serija$]  [$Boja$]  [$Pogled$]  $Oznaka$  $Lakovi$'),
	(1, 'RptCuttingList', 'Variable', 'PositionNotes', '$NapMon$$NoviRed$$NapPL$$NoviRed$$NapSys$'),
	(1, 'RptCuttingList', 'Variable', 'PlNotes', '$NapRnGl$$NoviRed$$NapRnProiz$'),
	(1, 'RptCuttingList', 'Variable', 'SysNotes', '105 :: 1 :: Sustav: provjeriti mjere na objektu#NEW_NAP#118 :: 1 :: Sustav: staklo kaljeno 6 mm'),
	(1, 'RptCuttingList', 'Variable', 'SeriesNames', 'S701051#_#Salamander S70::A751121#_#Schüco A75'),
	(1, 'RptCuttingList', 'Variable', 'GeneralDataName', '$BrojOkvira$$NoviRed$$BrojKrila$$NoviRed$$BrojRoleta$$NoviRed$$BrojVrata$$NoviRed$$BrojProzora$$NoviRed$$BrojGrilja$$NoviRed$$BrojKlizna$'),
	(1, 'RptCuttingList', 'Variable', 'GeneralDataPrint', '1'),
	(1, 'RptCuttingList', 'Variable', 'GeneralDataQuantity', '0'),
	(1, 'RptCuttingList', 'Variable', 'CustomerNameFormat', '$Naziv$, $Adresa$, $Posta$ $Mjesto$'),
	(1, 'RptCuttingList', 'Variable', 'PosKeepTogether', '1'),
	(1, 'RptCuttingList', 'Variable', 'OnePozNewPage', '0'),
	(1, 'RptCuttingList', 'Variable', 'PlItemsNewPage', '0'),
	(1, 'RptCuttingList', 'Variable', 'ReinforcementPrint', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExtraComponentsPrint', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExtraComponentsFittings', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExtraComponentsRollers', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExtraComponentsEquipments', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExtraComponentsCNC', '1'),
	(1, 'RptCuttingList', 'Variable', 'ExportDirectory', ''),
	(1, 'RptCuttingList', 'Variable', 'ExportFileName', 'Rezna lista'),
	(1, 'RptCuttingList', 'Field', 'Company', '"Alnovik d.o.o."'),
	(1, 'RptCuttingList', 'Field', 'SketchDir', '"sketches"');

INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptCuttingList_lblCustomer', 'Kupac: ', 'Kupac: ', 'Customer: '),
	('RptCuttingList_lblDate', 'Datum isporuke', 'Datum isporuke', 'Delivery date'),
	('RptCuttingList_lblObject', 'Objekt', 'Objekt', 'Site'),
	('RptCuttingList_lblNotes', 'Napomene', 'Napomene', 'Notes'),
	('RptCuttingList_lblExtraComponents', 'Dodatne komponente', 'Dodatne komponente', 'Extra components'),
	('RptCuttingList_lblGeneralData', 'Opći podaci', 'Opći podaci', 'General data'),
	('RptCuttingList_lblFrameCount', 'Broj okvira: ', 'Broj okvira: ', 'Frames: '),
	('RptCuttingList_lblWingCount', 'Broj krila: ', 'Broj krila: ', 'Wings: '),
	('RptCuttingList_lblRollerCount', 'Broj roleta: ', 'Broj roleta: ', 'Roller shutters: '),
	('RptCuttingList_lblDoorCount', 'Broj vratiju: ', 'Broj vratiju: ', 'Doors: '),
	('RptCuttingList_lblWindowCount', 'Broj prozora: ', 'Broj prozora: ', 'Windows: '),
	('RptCuttingList_lblShutterCount', 'Broj grilja: ', 'Broj grilja: ', 'Shutters: '),
	('RptCuttingList_lblSlidingCount', 'Broj kliznih: ', 'Broj kliznih: ', 'Sliding units: '),
	('RptCuttingList_lblRn', 'Radni nalog: ', 'Radni nalog: ', 'Work order: '),
	('RptCuttingList_lblPn', 'Proizvodni nalog: ', 'Proizvodni nalog: ', 'Production order: ');
