/*
 * Checks the invoice and list reports by exporting each one to text from a fresh TestDb and
 * searching the output for expected lines and amounts. A few tests first edit tblReportPostavke or
 * tblPrijevod through SQL passed to the TestDb constructor, so that a single run sees the changed
 * setting. The language tests pass a language number to Export and expect the labels of the main
 * report and its subreports in that language. A Translation setting takes precedence over
 * tblPrijevod, and a deleted translation row falls back to the default text.
 */
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// RptInvoice (with its subreports), RptInvoiceRecapitulationList, RptBillByCustomersList, RptDocumentServicesList and
    /// RptGDPRDocument from obdaDor's start (headless TXT export) on the data in db/, then translations by language.
    /// </summary>
    public class ReportsTestsB
    {
        [Fact]
        public void Invoice_HeadlessExport_HoldsItemsAndEverySubreport()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptInvoice");

                Assert.Contains("Račun br. 16-1-1", lText);
                Assert.Contains("Objekt: Stambena zgrada Savica, RN 105", lText);  // text line (no unit)
                Assert.Contains("Prozor PVC 120x140", lText);
                Assert.Contains("RAL 9016, lijevo otvaranje", lText);               // ShowItemDescription
                Assert.Contains("1.620,00", lText);
                Assert.Contains("Građevinar d.o.o.", lText);                        // customer
                Assert.Contains("OIB: 98765432106", lText);
                Assert.Contains("Datum dospijeća:", lText);                         // general data (column)
                Assert.Contains("Ivana Kovač", lText);                              // general data (GeneralData setting)
                Assert.Contains("Poziv na broj: HR01 16-1-1", lText);               // general data 3
                // Amounts are matched without their labels, so each only has to appear somewhere
                // in the export.
                Assert.Contains("4.380,00", lText);                                 // recapitulation
                Assert.Contains("Rabat na stolariju: 10 %", lText);                 // discounts
                Assert.Contains("5.004,60", lText);
                Assert.Contains("4.004,60", lText);                                 // amount due after the advance
                Assert.Contains("3.624,00", lText);                                 // tax
                Assert.Contains("54,60", lText);
                Assert.Contains("7610 10 00 - ALU rolete", lText);                  // rate/weight
                Assert.Contains("218,40", lText);
                Assert.Contains("25.03.2024.", lText);                              // payments
                Assert.Contains("Uplata - zatvaranje računa", lText);
                Assert.Contains("Predujam br. 9-1-1 (20.02.2024)", lText);          // advances
                Assert.Contains("760,60", lText);
                Assert.Contains("Prema ponudi br. 42/2024", lText);                 // upper note
            }
        }

        [Fact]
        public void Invoice_PaymentNotes_ShowWithoutThePaymentsHeader()
        {
            // 'Caption,Footer' leaves the payments header out, yet the payment's date, amount and
            // note must still print as one tab-separated row.
            using (TestDb lDb = new TestDb("UPDATE tblReportPostavke SET Vrijednost = 'Caption,Footer' WHERE Report = 'RptInvoice' AND Varijabla = 'PaymentRecapitulationViewType';"))
            {
                Assert.Contains("05.04.2024.\t2.004,60\tUplata - zatvaranje računa", lDb.Export("RptInvoice"));
            }
        }

        [Fact]
        public void InvoiceRecapitulationList_HeadlessExport_HoldsGroupsSubtotalsAndTotal()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptInvoiceRecapitulationList");

                Assert.Contains("Rekapitulacija računa: 01.03.2024. - 31.03.2024.", lText);
                Assert.Contains("Veleprodaja", lText);
                Assert.Contains("Građevinar d.o.o. (101), 10000 Zagreb", lText);   // CustomerNameFormat into SubGroupValue
                Assert.Contains("Račun za predujam", lText);
                Assert.Contains("-250,00", lText);
                Assert.Contains("10.004,60", lText);                                // group Veleprodaja
                Assert.Contains("950,00", lText);                                   // group Maloprodaja
                // The grand total is the sum of the two group totals: 10.004,60 + 950,00 =
                // 10.954,60.
                Assert.Contains("10.954,60", lText);                                // grand total
                Assert.Contains("2.150,60", lText);
            }
        }

        [Fact]
        public void BillByCustomersList_HeadlessExport_HoldsCustomersAndTotals()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptBillByCustomersList");

                Assert.Contains("Rekapitulacija računa po kupcima: 01.03.2024. - 31.03.2024.", lText);
                Assert.Contains("Kupac", lText);                                    // column headings (labels bound to no field)
                Assert.Contains("Stolarija Kos d.o.o., 31000 Osijek", lText);      // CustomerNameFormat
                Assert.Contains("55667788990", lText);                              // PrintOIB
                Assert.Contains("6.004,60", lText);
                Assert.Contains("8.804,00", lText);                                 // totals
                // The grand total matches the invoice recapitulation's total for the same period.
                Assert.Contains("10.954,60", lText);
            }
        }

        [Fact]
        public void DocumentServicesList_HeadlessExport_HoldsPositionsServicesAndTotal()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptDocumentServicesList");

                Assert.Contains("Rekapitulacija usluga br. 24-0015", lText);
                Assert.Contains("Građevinar d.o.o., Zagreb", lText);
                Assert.Contains("Marko Jurić", lText);
                Assert.Contains("2 Balkonska vrata 90x220", lText);                 // position group
                Assert.Contains("Obrada špaleta", lText);
                Assert.Contains("135,20", lText);
                Assert.Contains("651,10", lText);                                   // total
                // Only document 24-0015 may print, so nothing from 24-0016 may appear.
                Assert.DoesNotContain("24-0016", lText);
            }
        }

        [Fact]
        public void GDPRDocument_HeadlessExport_HoldsOnePartnerAPage()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptGDPRDocument");

                Assert.Contains("PRIVOLA ZA OBRADU OSOBNIH PODATAKA", lText);
                Assert.Contains("Lipa 3, 21000 Split, Hrvatska", lText);           // CustomerFormat $AdresaF$
                Assert.Contains("OIB: 98765432106, e-mail: nabava@gradevinar.hr", lText);
                Assert.Contains("pravo prigovora nadzornom tijelu (AZOP)", lText); // GDPRText
                Assert.Contains("U Zagrebu, 06.03.2024.", lText);
                // Page order is checked by where each partner's name falls in the export: the
                // company prints before the person.
                Assert.True(lText.IndexOf("Građevinar d.o.o.") < lText.IndexOf("Ivan Horvat"));
            }
        }

        [Theory]
        [InlineData(1, "Račun br. 16-1-1", "Sveukupno:", "Datum računa:")]
        [InlineData(2, "Invoice no. 16-1-1", "Total incl. VAT:", "Invoice date:")]
        public void Invoice_Language_TranslatesHeadingAndSubreportLabels(int pLanguage, string pHeading, string pTotal, string pDate)
        {
            using (TestDb lDb = new TestDb())
            {
                // Export's second and third arguments choose the export type and the language
                // number.
                string lText = lDb.Export("RptInvoice", "Txt", pLanguage);

                Assert.Contains(pHeading, lText);
                Assert.Contains(pTotal, lText);
                Assert.Contains(pDate, lText);
                Assert.Contains("M.P.", lText);           // Translation setting, any language
                Assert.DoesNotContain("Name:", lText);    // '#' prints nothing
            }
        }

        [Fact]
        public void Invoice_TranslationSettingWinsAndMissingRowFallsBackToDefault()
        {
            // The positional INSERT fills Korisnik, Report, Varijabla, Vrijednost, Tip in that
            // order, so it adds a Translation row for RptInvoice_lblHeading with 'Faktura br.';
            // the DELETE removes every tblPrijevod row for the recapitulation's amount label.
            using (TestDb lDb = new TestDb(
                "INSERT INTO tblReportPostavke VALUES (1, 'RptInvoice', 'RptInvoice_lblHeading', 'Faktura br.', 'Translation');" +
                "DELETE FROM tblPrijevod WHERE IndeksKey = 'RptInvoice_SubRptRecapitulation_lblAmount';"))
            {
                string lText = lDb.Export("RptInvoice", "Txt", 2);

                // Language 2 is requested, yet the Translation setting's text replaces the
                // heading.
                Assert.Contains("Faktura br. 16-1-1", lText);
                // With its tblPrijevod rows gone, the amount label prints its default text, while
                // the next label, 'Total excl. VAT:', is still translated.
                Assert.Contains("Sveukupno:", lText);
                Assert.Contains("Total excl. VAT:", lText);
            }
        }
    }
}
