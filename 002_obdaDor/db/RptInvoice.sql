-- RptInvoice (invoice with its subreports): sample invoices and the report's settings (user 1).
-- Start: obdaDor.exe RptInvoice 1 "3::::::::::Driver=SQLite3;Database=/abs/path/obdaDor.db" 1   (language 2 = English)
-- The report prints one invoice: DataSource picks ID '1'; change its WHERE to ID = '2' (and GeneralData) for the other one.

-- Invoice lines; the document's own values (counts, discount, advance, currency) stand on every line.
-- Unit '' makes a bold text line without number.
CREATE TABLE tblInvoice (
	ID TEXT NOT NULL,
	BrDok TEXT NOT NULL,
	IDPartner INTEGER NOT NULL,
	OrderIndex INTEGER NOT NULL,
	MaterialID TEXT,
	MaterialName TEXT,
	ItemName TEXT,
	ItemDescription TEXT,
	ItemTag TEXT,
	Unit TEXT,
	Quantity REAL NOT NULL,
	PriceBeforeDiscount REAL NOT NULL,
	Discount REAL NOT NULL,
	Price REAL NOT NULL,
	Amount REAL NOT NULL,
	Tax REAL NOT NULL,
	Currency TEXT,
	ParalelCurrency TEXT,
	FaktorZ REAL NOT NULL,
	TaxRecapCount INTEGER NOT NULL,
	AdvanceCount INTEGER NOT NULL,
	DiscountAmount REAL NOT NULL,
	DiscountRecapCount INTEGER NOT NULL,
	Advance REAL NOT NULL,
	UserCreated TEXT,
	UserEdited TEXT,
	RN TEXT,
	RNSt TEXT,
	RNStOkv TEXT,
	Objekt TEXT
);

INSERT INTO tblInvoice VALUES
	('1', '16-1-1', 101, 1, '', 'Objekt: Stambena zgrada Savica, RN 105', 'Objekt: Stambena zgrada Savica, RN 105', '', '', '', 0, 0, 0, 0, 0, 0, 'EUR', '', 1, 2, 1, 336.00, 1, 1000.00, 'ivana', 'marko', '105', '0', '0', 'Stambena zgrada Savica'),
	('1', '16-1-1', 101, 2, 'PR-120140', 'Prozor PVC 120x140', 'Prozor PVC 120x140', 'RAL 9016, Uw = 1,1 W/m2K', 'P1', 'kom', 4, 450.00, 10, 405.00, 1620.00, 25, 'EUR', '', 1, 2, 1, 336.00, 1, 1000.00, 'ivana', 'marko', '105', '1', '1', 'Stambena zgrada Savica'),
	('1', '16-1-1', 101, 3, 'BV-090220', 'Balkonska vrata 90x220', 'Balkonska vrata 90x220', 'RAL 9016, lijevo otvaranje', 'P2', 'kom', 2, 780.00, 10, 702.00, 1404.00, 25, 'EUR', '', 1, 2, 1, 336.00, 1, 1000.00, 'ivana', 'marko', '105', '2', '1', 'Stambena zgrada Savica'),
	('1', '16-1-1', 101, 4, 'RO-120140', 'Rolete ALU 120x140', 'Rolete ALU 120x140', 'Lamela 39 mm, ručni pogon', 'P3', 'kom', 4, 150.00, 0, 150.00, 600.00, 25, 'EUR', '', 1, 2, 1, 336.00, 1, 1000.00, 'ivana', 'marko', '105', '3', '0', 'Stambena zgrada Savica'),
	('1', '16-1-1', 101, 5, 'MONT', 'Montaža stolarije', 'Montaža stolarije', '', '', 'h', 12, 35.00, 0, 35.00, 420.00, 13, 'EUR', '', 1, 2, 1, 336.00, 1, 1000.00, 'ivana', 'marko', '105', '0', '0', 'Stambena zgrada Savica'),
	('2', '17-1-1', 103, 1, 'AV-100210', 'Ulazna vrata ALU 100x210', 'Ulazna vrata ALU 100x210', 'RAL 7016, cilindar s 3 ključa', 'V1', 'kom', 1, 2400.00, 0, 2400.00, 2400.00, 25, 'EUR', '', 1, 1, 0, 0, 0, 0, 'ivana', 'ivana', '118', '1', '1', 'Poslovni prostor Osijek'),
	('2', '17-1-1', 103, 2, 'FP-200150', 'Fiksni prozor PVC 200x150', 'Fiksni prozor PVC 200x150', 'RAL 9016', 'F1', 'kom', 2, 400.00, 0, 400.00, 800.00, 25, 'EUR', '', 1, 1, 0, 0, 0, 0, 'ivana', 'ivana', '118', '2', '1', 'Poslovni prostor Osijek');

-- General data blocks (GeneralDataFormat / GeneralData2Format / GeneralData3Format name these columns; Code and
-- Operater come from the GeneralData setting). Dates are text as printed.
CREATE TABLE tblInvoiceGeneralData (
	ID TEXT NOT NULL,
	DatumRacuna TEXT,
	DatumIsporuke TEXT,
	DatumDospijeca TEXT,
	NacinPlacanja TEXT,
	PozivNaBroj TEXT,
	IBAN TEXT
);

INSERT INTO tblInvoiceGeneralData VALUES
	('1', '18.03.2024.', '15.03.2024.', '17.04.2024.', 'Transakcijski račun', 'HR01 16-1-1', 'HR1723600001101234565'),
	('2', '20.03.2024.', '20.03.2024.', '04.04.2024.', 'Transakcijski račun', 'HR01 17-1-1', 'HR1723600001101234565');

-- Totals of each invoice.
CREATE TABLE tblInvoiceRecapitulation (
	ID TEXT NOT NULL,
	AmountBeforeDiscount REAL NOT NULL,
	DiscountAmount REAL NOT NULL,
	Discount REAL NOT NULL,
	AmountBeforeTax REAL NOT NULL,
	Tax REAL NOT NULL,
	TaxAmount REAL NOT NULL,
	Amount REAL NOT NULL,
	Advance REAL NOT NULL,
	AdvanceBaseAmount REAL NOT NULL,
	FinalAmount REAL NOT NULL,
	MaxTax REAL NOT NULL,
	AmountParalelCurrency REAL NOT NULL,
	InvCurrency TEXT,
	InvParalelCurrency TEXT,
	ExchangeRateZ REAL NOT NULL
);

INSERT INTO tblInvoiceRecapitulation VALUES
	('1', 4380.00, 336.00, 0, 4044.00, 0, 960.60, 5004.60, 1000.00, 800.00, 4004.60, 25, 0, 'EUR', '', 1),
	('2', 3200.00, 0, 0, 3200.00, 25, 800.00, 4000.00, 0, 0, 4000.00, 25, 0, 'EUR', '', 1);

-- Discounts by VAT rate (Type UK = total line).
CREATE TABLE tblInvoiceRecapitulationDiscounts (
	ID TEXT NOT NULL,
	OrderIndex INTEGER NOT NULL,
	Type TEXT NOT NULL,
	Tax REAL NOT NULL,
	DiscountName TEXT,
	Discount REAL NOT NULL,
	DiscountAmount REAL NOT NULL,
	InvCurrency TEXT,
	AmountWithDiscount REAL NOT NULL,
	AmountWithCurrency REAL NOT NULL
);

INSERT INTO tblInvoiceRecapitulationDiscounts VALUES
	('1', 1, 'R', 25, 'Rabat na stolariju', 10, 336.00, 'EUR', 4044.00, 4044.00),
	('1', 2, 'UK', 25, 'Ukupno rabat', 0, 336.00, 'EUR', 4044.00, 4044.00);

-- VAT summary (one row per rate; the sums stand on every row).
CREATE TABLE tblInvoiceTaxRecapitulation (
	ID TEXT NOT NULL,
	Tax REAL NOT NULL,
	BaseTaxAmount REAL NOT NULL,
	TaxAmount REAL NOT NULL,
	BaseTaxAmountSum REAL NOT NULL,
	TaxAmountSum REAL NOT NULL
);

INSERT INTO tblInvoiceTaxRecapitulation VALUES
	('1', 25, 3624.00, 906.00, 4044.00, 960.60),
	('1', 13, 420.00, 54.60, 4044.00, 960.60),
	('2', 25, 3200.00, 800.00, 3200.00, 800.00);

-- Customs tariffs and weights (kg).
CREATE TABLE tblInvoiceRateWeightRecapitulation (
	ID TEXT NOT NULL,
	Tarifa TEXT,
	Masa REAL NOT NULL
);

INSERT INTO tblInvoiceRateWeightRecapitulation VALUES
	('1', '3925 20 00 - PVC prozori i vrata', 186.40),
	('1', '7610 10 00 - ALU rolete', 32.00),
	('2', '7610 10 00 - ALU vrata', 58.00),
	('2', '3925 20 00 - PVC prozori i vrata', 46.00);

-- Payments received against an invoice.
CREATE TABLE tblInvoicePaymentRecapitulation (
	ID TEXT NOT NULL,
	DatumPlacanja DATE NOT NULL,
	Iznos REAL NOT NULL,
	Napomena TEXT
);

INSERT INTO tblInvoicePaymentRecapitulation VALUES
	('1', '2024-03-25', 2000.00, 'Uplata na transakcijski račun'),
	('1', '2024-04-05', 2004.60, 'Uplata - zatvaranje računa');

-- Advances deducted on an invoice (InvoiceID); ID/Code/CreateDate name the advance invoice, the sums are the invoice's.
CREATE TABLE tblInvoiceAdvanceRecapitulation (
	InvoiceID TEXT NOT NULL,
	ID TEXT NOT NULL,
	Code TEXT,
	CreateDate DATE NOT NULL,
	Amount REAL NOT NULL,
	AmountSum REAL NOT NULL,
	TaxAmount REAL NOT NULL,
	TaxAmountSum REAL NOT NULL,
	BaseTaxAmount REAL NOT NULL,
	Tax REAL NOT NULL,
	InvCurrency TEXT
);

INSERT INTO tblInvoiceAdvanceRecapitulation VALUES
	('1', '9', '9-1-1', '2024-02-20', -1000.00, 5004.60, -200.00, 960.60, -800.00, 25, 'EUR');

INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES
	(1, 'RptInvoice', 'DataSource', 'DataSource', 'SELECT * FROM [tblInvoice] WHERE [ID] = ''1'''),
	(1, 'RptInvoice', 'DataSource', 'DataSourceOrderBy', '[OrderIndex]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceCustomer', 'SELECT [IDPartner] AS [ID], [Naziv] AS [Name], [Adresa] AS [Address], [Posta] || '' '' || [Mjesto] AS [Place], [Drzava] AS [Country], [OIB] AS [Oib] FROM [tblPartner]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceGeneralData', 'SELECT * FROM [tblInvoiceGeneralData]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceRecapitulation', 'SELECT * FROM [tblInvoiceRecapitulation]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceRecapitulationDiscounts', 'SELECT * FROM [tblInvoiceRecapitulationDiscounts]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceRecapitulationDiscountsOrderBy', '[Tax] DESC, [OrderIndex]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceTaxRecapitulation', 'SELECT * FROM [tblInvoiceTaxRecapitulation]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceRateWeightRecapitulation', 'SELECT * FROM [tblInvoiceRateWeightRecapitulation]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourcePaymentRecapitulation', 'SELECT * FROM [tblInvoicePaymentRecapitulation]'),
	(1, 'RptInvoice', 'DataSource', 'DataSourceAdvanceRecapitulation', 'SELECT * FROM [tblInvoiceAdvanceRecapitulation]'),
	(1, 'RptInvoice', 'Variable', 'FontName', 'Arial'),
	(1, 'RptInvoice', 'Variable', 'PageOrientation', 'P'),
	(1, 'RptInvoice', 'Variable', 'MarginLeft', '15'),
	(1, 'RptInvoice', 'Variable', 'MarginTop', '10'),
	(1, 'RptInvoice', 'Variable', 'MarginBottom', '14'),
	(1, 'RptInvoice', 'Variable', 'PrintFooter', '1'),
	(1, 'RptInvoice', 'Variable', 'PrintDate', '1'),
	(1, 'RptInvoice', 'Variable', 'PrintAppVersion', '1'),
	(1, 'RptInvoice', 'Variable', 'AppVersion', 'obdaDor 8.0'),
	(1, 'RptInvoice', 'Variable', 'GeneralData', 'Code#_#16-1-1$_$Operater#_#Ivana Kovač$_$RacCreateDateTime#_#18.03.2024. 10:15'),
	(1, 'RptInvoice', 'Variable', 'GeneralDataFormat', 'LabelValueSplit,BoldLabels*Code#38,DatumRacuna#38,DatumIsporuke#38,DatumDospijeca#38,NacinPlacanja#38'),
	(1, 'RptInvoice', 'Variable', 'GeneralData2Format', 'LabelValueSplit*Operater#38'),
	(1, 'RptInvoice', 'Variable', 'GeneralData3Format', 'IBAN:PozivNaBroj'),
	(1, 'RptInvoice', 'Variable', 'ShowCustomerInfo', '1'),
	(1, 'RptInvoice', 'Variable', 'CustomerFormat', 'Name,Address,Place,Country:Oib'),
	(1, 'RptInvoice', 'Variable', 'ShowCustomerFrame', '1'),
	(1, 'RptInvoice', 'Variable', 'MinCustomerFrameHeight', '28'),
	(1, 'RptInvoice', 'Variable', 'ShowItemDescription', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowItemDiscount', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowItemTag', '0'),
	(1, 'RptInvoice', 'Variable', 'IsShowItemCurrency', '0'),
	(1, 'RptInvoice', 'Variable', 'IsShowAddCurrencyForItems', '0'),
	(1, 'RptInvoice', 'Variable', 'IsAdvance', '0'),
	(1, 'RptInvoice', 'Variable', 'InvoiceHeadingType', '0'),
	(1, 'RptInvoice', 'Variable', 'ShowRecapitulation', '1'),
	(1, 'RptInvoice', 'Variable', 'RecapitulationWithoutTax', '0'),
	(1, 'RptInvoice', 'Variable', 'ShowTaxRecapitulation', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowRateAndWeights', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowRateWeightRecapitulation', 'Caption,Header,Footer'),
	(1, 'RptInvoice', 'Variable', 'ShowPaymentRecapitulation', '1'),
	(1, 'RptInvoice', 'Variable', 'PaymentRecapitulationViewType', 'Caption,Header,Footer'),
	(1, 'RptInvoice', 'Variable', 'IsShowPaymentNote', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowAdvanceRecapitulation', '1'),
	(1, 'RptInvoice', 'Variable', 'NoteUpper', 'Prema ponudi br. 42/2024 i ugovoru od 01.02.2024.'),
	(1, 'RptInvoice', 'Variable', 'NoteLower', 'Plaćanje na IBAN HR1723600001101234565, poziv na broj HR01 16-1-1. Reklamacije se primaju u roku 8 dana.'),
	(1, 'RptInvoice', 'Variable', 'ShowQRCode', '0'),
	(1, 'RptInvoice', 'Variable', 'ShowMP', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowLeftSignature', '1'),
	(1, 'RptInvoice', 'Variable', 'ShowRightSignature', '0'),
	(1, 'RptInvoice', 'Variable', 'DocumentCreator', 'responsibleperson'),
	(1, 'RptInvoice', 'Variable', 'ExportDirectory', ''),
	(1, 'RptInvoice', 'Variable', 'ExportFileName', 'Racun 16-1-1'),
	(1, 'RptInvoice', 'Translation', 'RptInvoice_lblMP', 'M.P.');

-- Labels by language (1 Hrv, 2 Eng). '#' prints nothing (the customer box shows values only).
INSERT INTO tblPrijevod (IndeksKey, OpisDef, OpisHrv, OpisEng) VALUES
	('RptInvoice_lblHeading', 'Račun br.', 'Račun br.', 'Invoice no.'),
	('RptInvoice_lblRb', 'Rb', 'Rb', 'No.'),
	('RptInvoice_lblName', 'Naziv', 'Naziv', 'Description'),
	('RptInvoice_lblUnit', 'Jm', 'Jm', 'Unit'),
	('RptInvoice_lblQuantity', 'Količina', 'Količina', 'Quantity'),
	('RptInvoice_lblPriceBeforeDiscount', 'Cijena', 'Cijena', 'Price'),
	('RptInvoice_lblDiscount', 'Rab(%)', 'Rab.%', 'Disc.%'),
	('RptInvoice_lblPrice', 'Cijena s rab.', 'Cijena s rab.', 'Net price'),
	('RptInvoice_lblAmount', 'Iznos', 'Iznos', 'Amount'),
	('RptInvoice_lblTax', 'PDV(%)', 'PDV %', 'VAT %'),
	('RptInvoice_lblDocumentCreator', 'Odgovorna osoba$NEW_LINE$', 'Odgovorna osoba$NEW_LINE$', 'Responsible person$NEW_LINE$'),
	('RptInvoice_lblLeftSignature', '(Predao)', '(Izdao)', '(Issued by)'),
	('RptInvoice_lblRightSignature', '(Primio)', '(Primio)', '(Received by)'),
	('RptInvoice_SubRptCustomer_lblName', 'Name:', '#', '#'),
	('RptInvoice_SubRptCustomer_lblAddress', 'Address:', '#', '#'),
	('RptInvoice_SubRptCustomer_lblPlace', 'Place:', '#', '#'),
	('RptInvoice_SubRptCustomer_lblCountry', 'Country:', '#', '#'),
	('RptInvoice_SubRptCustomer_lblOib', 'Oib:', 'OIB:', 'VAT ID:'),
	('RptInvoice_SubRptGeneralData_lblCode', 'Code: ', 'Broj računa:', 'Invoice no.:'),
	('RptInvoice_SubRptGeneralData_lblDatumRacuna', 'DatumRacuna: ', 'Datum računa:', 'Invoice date:'),
	('RptInvoice_SubRptGeneralData_lblDatumIsporuke', 'DatumIsporuke: ', 'Datum isporuke:', 'Delivery date:'),
	('RptInvoice_SubRptGeneralData_lblDatumDospijeca', 'DatumDospijeca: ', 'Datum dospijeća:', 'Due date:'),
	('RptInvoice_SubRptGeneralData_lblNacinPlacanja', 'NacinPlacanja: ', 'Način plaćanja:', 'Payment method:'),
	('RptInvoice_SubRptGeneralData_lblOperater', 'Operater: ', 'Operater:', 'Operator:'),
	('RptInvoice_SubRptGeneralData_lblIBAN', 'IBAN: ', 'IBAN: ', 'IBAN: '),
	('RptInvoice_SubRptGeneralData_lblPozivNaBroj', 'PozivNaBroj: ', 'Poziv na broj: ', 'Payment reference: '),
	('RptInvoice_SubRptRecapitulation_lblAmountBeforeDiscount', 'Ukupno:', 'Ukupno:', 'Total:'),
	('RptInvoice_SubRptRecapitulation_lblDiscount', 'Popust', 'Rabat', 'Discount'),
	('RptInvoice_SubRptRecapitulation_lblAmountBeforeTax', 'Ukupno bez PDV-a:', 'Ukupno bez PDV-a:', 'Total excl. VAT:'),
	('RptInvoice_SubRptRecapitulation_lblTax', 'Iznos PDV-a', 'Iznos PDV-a', 'VAT'),
	('RptInvoice_SubRptRecapitulation_lblAmount', 'Sveukupno:', 'Sveukupno:', 'Total incl. VAT:'),
	('RptInvoice_SubRptRecapitulation_lblAdvance', 'Predujam:', 'Predujam:', 'Advance:'),
	('RptInvoice_SubRptRecapitulation_lblFinalAmount', 'Za platiti:', 'Za platiti:', 'Amount due:'),
	('RptInvoice_SubRptDiscountRecapitulation_lblAmountWithDiscount', 'Ukupno s popustom:', 'Ukupno s rabatom:', 'Total after discount:'),
	('RptInvoice_SubRptTaxRecapitulation_lblTax', 'PDV (%)', 'PDV (%)', 'VAT (%)'),
	('RptInvoice_SubRptTaxRecapitulation_lblBaseTaxAmount', 'Osnovica za PDV', 'Osnovica za PDV', 'VAT base'),
	('RptInvoice_SubRptTaxRecapitulation_lblTaxAmount', 'Iznos PDV-a', 'Iznos PDV-a', 'VAT amount'),
	('RptInvoice_SubRptTaxRecapitulation_lblTaxSum', 'UKUPNO:', 'UKUPNO:', 'TOTAL:'),
	('RptInvoice_SubRptRateWeightRecapitulation_lblHeaderCaption', 'Tarife i težine', 'Carinske tarife i težine', 'Tariffs and weights'),
	('RptInvoice_SubRptRateWeightRecapitulation_lblRate', 'Tarifa', 'Tarifa', 'Tariff'),
	('RptInvoice_SubRptRateWeightRecapitulation_lblWeight', 'Težina', 'Težina (kg)', 'Weight (kg)'),
	('RptInvoice_SubRptRateWeightRecapitulation_lblRateSum', 'UKUPNO:', 'UKUPNO:', 'TOTAL:'),
	('RptInvoice_SubRptPaymentRecapitulation_lblHeaderCaption', 'Plaćanja', 'Plaćanja', 'Payments'),
	('RptInvoice_SubRptPaymentRecapitulation_lblDate', 'Datum', 'Datum', 'Date'),
	('RptInvoice_SubRptPaymentRecapitulation_lblPaid', 'Plaćeno', 'Plaćeno', 'Paid'),
	('RptInvoice_SubRptPaymentRecapitulation_lblNote', 'Napomena', 'Napomena', 'Note'),
	('RptInvoice_SubRptPaymentRecapitulation_lblSum', 'UKUPNO:', 'UKUPNO:', 'TOTAL:'),
	('RptInvoice_SubRptAdvanceRecapitulation_lblAdvanceAmount', 'Predujam br.', 'Predujam br.', 'Advance no.'),
	('RptInvoice_SubRptAdvanceRecapitulation_lblBaseTaxAmount', 'Osnovica PDV-a', 'Osnovica PDV-a', 'VAT base'),
	('RptInvoice_SubRptAdvanceRecapitulation_lblTaxAmount', 'PDV', 'PDV', 'VAT'),
	('RptInvoice_SubRptAdvanceRecapitulation_lblTaxDifference', 'Razlika PDV-a:', 'Razlika PDV-a:', 'VAT difference:'),
	('RptInvoice_SubRptAdvanceRecapitulation_lblPaymentDifference', 'Razlika plaćanja:', 'Razlika plaćanja:', 'Amount difference:');
