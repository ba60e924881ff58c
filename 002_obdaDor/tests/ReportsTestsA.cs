/*
 * Runs the report classes end to end on a fresh TestDb in each test. Most tests export a report to
 * text with TestDb.Export and search the output for expected strings. The others first change rows
 * in tblReportPostavke, then run the report through Run and inspect the SectionDocument's page
 * items (text, images and lines) for fonts, colours, positions and line weights. Each TestDb sits
 * in a using block, so its settings changes stay within that one test. SaveImage writes small
 * bordered bitmaps whose sizes differ, so the assertions can pick out each drawn image, and Texts
 * flattens every page's text items for searching.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Reports;
using obdaDor.Utils;
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// RptCeSerialNumbers, RptCuttingList (with its subreports and sketches), RptMaterialList, RptBarcodeList and
    /// RptCustomerCartList from obdaDor's start (headless TXT export) on the data in db/, then the letterhead and footer,
    /// logos, permissions, ColorPrint and LineHeight through RptCeSerialNumbers.
    /// </summary>
    public class ReportsTestsA
    {
        [Fact]
        public void CeSerialNumbers_HeadlessExport_HoldsSerialsLetterheadAndFooter()
        {
            using (TestDb lDb = new TestDb())
            {
                // Export returns the whole text export as one string, so each Contains finds a
                // line or a run of fields wherever it falls on the page.
                string lText = lDb.Export("RptCeSerialNumbers");

                Assert.Contains("CE - SERIJSKI BROJEVI", lText);
                Assert.Contains("[P-24-00105-1] Prozor PVC 120x140", lText);               // fldName, VrDok P
                Assert.Contains("[P-24-00107-3] [R-24-00312] Dvokrilni prozor ALU 160x140", lText); // VrDok R
                // The serial prints as three-digit groups separated by spaces, one group per field
                // the trailing comment lists; the next assertion checks a second row built the
                // same way.
                Assert.Contains("004 207 240 010 500 100 201", lText);                      // CompanyCode, DatabaseCode, BrDok, BrSt, RbKol, IndOkv
                Assert.Contains("004 207 240 031 200 300 202", lText);
                Assert.Contains("Alnovik d.o.o. Proizvodnja PVC i ALU stolarije Industrijska 12 10000 Zagreb, Hrvatska", lText); // letterhead, left
                Assert.Contains("OIB: 12345678903 PDV ID: HR12345678903", lText);           // letterhead, right (translated labels)
                Assert.Contains("Alnovik d.o.o. - Industrijska 12, 10000 Zagreb - www.alnovik.hr", lText); // FooterText
                // The print date is the current date with a two-digit year, so the expected text
                // is computed when the test runs rather than fixed.
                Assert.Contains(DateTime.Now.ToString("dd.MM.yy"), lText);                  // PrintDate
                Assert.Contains("obdaDor 8.0.1", lText);                                    // PrintAppVersion
                // The page footer reads page number over page count, so this expects the whole
                // report on a single page.
                Assert.Contains("1 / 1", lText);
            }
        }

        [Fact]
        public void CuttingList_HeadlessExport_HoldsPositionsSubreportsNotesAndCounts()
        {
            using (TestDb lDb = new TestDb())
            {
                // The text export separates pages with form feed characters, so splitting on '\f'
                // gives one string per page.
                string[] lPages = lDb.Export("RptCuttingList").Split('\f');
                // each cutting list's pages by its heading: where the page breaks fall depends on text measuring
                Func<string, string> lList = pNumber => string.Join("\f", lPages.Where(p => p.Contains("REZNA LISTA " + pNumber + "/2024")));
                // Each cutting list (105, 112, 118) is searched on its own pages only, so a string
                // expected in 105 cannot be found in 112's output instead; if a heading never
                // appears, that list is an empty string and its assertions fail.
                string l105 = lList("105"), l112 = lList("112"), l118 = lList("118");

                Assert.Contains("Kupac: Građevinar d.o.o., Savska 5, 10000 Zagreb", l105);    // CustomerNameFormat
                Assert.Contains("Datum isporuke: 15.03.2024.   Objekt: Stambena zgrada Savica", l105);
                Assert.Contains("Hitno: isporuka do 15.03. Proizvodnja: zavariti u ponedjeljak", l105); // PlNotes
                Assert.Contains("PU pjena 750 ml", l105);                                     // extra components
                Assert.Contains("1. Prozor dvokrilni 1200x1400  Kol: 4  [Salamander S70]", l105); // PositionName, SeriesNames
                Assert.Contains("HS1  Temeljni lak, Završni lak mat", l118);                  // varnishes
                Assert.Contains("AR-20\t1.400\t45/45\t8", l105);                              // profiles, 2 x 4 units
                Assert.Contains("Armatura čelik 20 mm\t1.150\t8", l105);                      // container: fittings + reinforcements
                Assert.Contains("Klupčica unutarnja\t4", l105);                               // container: gaskets + equipment
                Assert.Contains("Kolica\tHS-KL", l118);                                       // fittings subgroups
                Assert.Contains("Pogon\tMotor Somfy", l105);                                  // rollers configs
                Assert.Contains("Lamele grilje pomične", l112);                               // zaluzine
                Assert.Contains("RN112-001", l112);                                           // item barcode
                Assert.Contains("Montaža na 2. katu  Sustav: provjeriti mjere na objektu", l105);  // PositionNotes: note, (no PN note), sys note
                Assert.Contains("Staklo sa zaštitnom folijom", l105);                         // PN note of 105/3
                // The counts for 105 are matched as one run, so their labels and order are fixed;
                // for 112 and 118 only the count that sets each list apart is checked.
                Assert.Contains("Broj okvira: 7 Broj krila: 10 Broj roleta: 4 Broj vratiju: 2 Broj prozora: 5 Broj grilja: 0 Broj kliznih: 0", l105);
                Assert.Contains("Broj grilja: 3", l112);
                Assert.Contains("Broj kliznih: 1", l118);
                Assert.Contains("Radni nalog: 118/2024", l118);
                // 112 has no notes: no "Napomene" heading left over from 105
                Assert.DoesNotContain("Napomene", l112);
            }
        }

        [Fact]
        public void CuttingList_DrawsSketchFilesAndKeepsEachSubreportsFont()
        {
            using (TestDb lDb = new TestDb())
            {
                // The sketch files go under the test's own folder and are named for work order and
                // position, 105/1 and 118/2.
                string lDir = Path.Combine(lDb.Folder, "sketches");
                Directory.CreateDirectory(lDir);
                // The two sizes are each other's transpose, so the assertion below can tell which
                // sketch was drawn in which place.
                SaveImage(Path.Combine(lDir, "RN-105-1.bmp"), 120, 100, ImageFormat.Bmp);
                SaveImage(Path.Combine(lDir, "RN-118-2.bmp"), 100, 120, ImageFormat.Bmp);
                // SketchDir is stored wrapped in double quotes, the same quoted form the Company
                // field setting holds in StartTests.
                lDb.Execute("UPDATE tblReportPostavke SET Vrijednost = '\"" + lDir + "\"' WHERE Report = 'RptCuttingList' AND Varijabla = 'SketchDir';");

                SectionDocument lDoc = Run(lDb, "RptCuttingList");

                // Images are collected across all pages in page order, so the expected sequence
                // also checks that 105's sketch prints before 118's and that no other image
                // appears.
                Assert.Equal(new[] { "120x100", "100x120" }, lDoc.Pages.SelectMany(p => p.Items.OfType<ImageItem>()).Select(i => i.Image.Width + "x" + i.Image.Height));
                // the Note row's font size 9 stays with the notes, the barcode block keeps 8
                Assert.Equal(8f, Texts(lDoc).First(t => t.Text == "RN105-001").Font.Size);
                Assert.Equal(9f, Texts(lDoc).First(t => t.Text.StartsWith("Montaža na 2. katu")).Font.Size);
            }
        }

        [Fact]
        public void CuttingList_SubReportsDataRowWithEmptyFontSize_PrintsInTheDefaultSize()
        {
            // The replace blanks the last field of the Note entry ('Note;8;All;9' becomes
            // 'Note;8;All;'), so the notes must print in size 8 instead of 9.
            using (TestDb lDb = new TestDb("UPDATE tblReportPostavke SET Vrijednost = replace(Vrijednost, 'Note;8;All;9', 'Note;8;All;') WHERE Report = 'RptCuttingList' AND Varijabla = 'SubReportsData';"))
            {
                Assert.Equal(8f, Texts(Run(lDb, "RptCuttingList")).First(t => t.Text.StartsWith("Montaža na 2. katu")).Font.Size);
            }
        }

        [Fact]
        public void MaterialList_HeadlessExport_HoldsGroupsColumnsAndTotals()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptMaterialList");

                Assert.Contains("LISTA MATERIJALA", lText);
                Assert.Contains("Kupac: Građevinar d.o.o., Savska 5, Zagreb", lText);          // Field Customer
                Assert.Contains("Radni nalozi: 105, 112", lText);
                // Amounts use a dot for thousands and a comma for decimals (1.480,03 below), and
                // the expected strings keep that form with tabs between the columns.
                Assert.Contains("101201 U-101201\tOkvir S70 bijeli\t32,50\tm\t6\t6500 mm\t8,40\t273,00\t327,60", lText); // MaterialUspCode
                Assert.Contains("N. kol.\tB. kol.", lText);                                    // Aluminij: netto and brutto
                Assert.Contains("Hrast lamelirani 68x78\t450 cm\t6\t0,0450 m3", lText);         // wood: nominal length, pieces, m3
                Assert.Contains("Ukupno kubik:\t0,0610 m3", lText);
                Assert.Contains("Ukupno:\t564,20\t674,05", lText);                            // group totals
                Assert.Contains("Sveukupno:\t1.480,03\t1.709,68", lText);                      // grand total
            }
        }

        [Fact]
        public void BarcodeList_HeadlessExport_HoldsGroupsItemsAndUniqueCutBarcodes()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptBarcodeList");

                Assert.Contains("LISTA BARKODOVA", lText);
                Assert.Contains("Proizvodni nalog: PN-8/2024", lText);
                Assert.Contains("1\t105-1\tProzor PVC 1200x1400 [S70, Bijela]\t7010510001A1", lText); // ItemName
                Assert.Contains("7011210001A1", lText);
                // Splitting on CRLF and requiring exactly one line equal to the 10-character code
                // checks both that the CNC barcode is cut to 10 characters and that it is not
                // repeated; the next assertion rules out the longer form with a suffix.
                Assert.Single(lText.Split(new[] { "\r\n" }, StringSplitOptions.None), l => l == "7010510003"); // CNC 35: 10 characters, once
                Assert.DoesNotContain("7010510003B", lText);
            }
        }

        [Fact]
        public void CustomerCartList_HeadlessExport_HoldsAgentsCartsAndSums()
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptCustomerCartList");

                Assert.Contains("OTPREMNICA - KRACNE", lText);
                Assert.Contains("[201] Zastupstvo Jug d.o.o., Obala 1, 20000 Dubrovnik, Hrvatska", lText); // CustomerFormat
                Assert.Contains("[K-05] Građevinar d.o.o., RN 105\t15.03.2024.\t9", lText);
                // Each agent's two totals are matched with the CRLF between them, so the lines
                // must stand next to each other: 3 carts and 19 frames for the first agent, 2 and
                // 8 for the second.
                Assert.Contains("Ukupno kracni:\t3\r\nUkupno okvira:\t19", lText);
                Assert.Contains("[211] Zastupstvo Sjever d.o.o., Ilica 200, 10000 Zagreb, Hrvatska", lText);
                Assert.Contains("Ukupno kracni:\t2\r\nUkupno okvira:\t8", lText);
            }
        }

        [Fact]
        public void Logos_TopAndBottom_AreDrawnFromTheirFilesWhenNoHeaderText()
        {
            using (TestDb lDb = new TestDb())
            {
                string lTop = Path.Combine(lDb.Folder, "top.png");
                string lBottom = Path.Combine(lDb.Folder, "bottom.png");
                SaveImage(lTop, 200, 40, ImageFormat.Png);
                SaveImage(lBottom, 120, 30, ImageFormat.Png);
                // PrintHeaderText 0 turns off the text letterhead, and three Variable rows for
                // Korisnik 1 add the two logo paths and a top logo height of 20, all sent as one
                // batch of statements.
                lDb.Execute("UPDATE tblReportPostavke SET Vrijednost = '0' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'PrintHeaderText';"
                    + "INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES (1, 'RptCeSerialNumbers', 'Variable', 'LogoTop', '" + lTop + "'), "
                    + "(1, 'RptCeSerialNumbers', 'Variable', 'LogoBottom', '" + lBottom + "'), (1, 'RptCeSerialNumbers', 'Variable', 'LogoTopHeight', '20');");

                string lText = lDb.Export("RptCeSerialNumbers");
                // The report is both exported and run, so the text and the page layout come from
                // the same settings.
                SectionDocument lDoc = Run(lDb, "RptCeSerialNumbers");

                // With the header text off, the letterhead's OIB line must be gone while the body
                // still prints.
                Assert.DoesNotContain("OIB: 12345678903", lText);
                Assert.Contains("004 207 240 031 200 300 202", lText);
                // Single fails unless exactly one image on the first page has each size, which is
                // how the two logo files are told apart.
                ImageItem lTopImage = lDoc.Pages[0].Items.OfType<ImageItem>().Single(i => i.Image.Width == 200 && i.Image.Height == 40);
                ImageItem lBottomImage = lDoc.Pages[0].Items.OfType<ImageItem>().Single(i => i.Image.Width == 120 && i.Image.Height == 30);
                // Page coordinates grow downwards, so a logo Bottom smaller than the heading's Top
                // puts the logo above the heading.
                Assert.True(lTopImage.Bounds.Bottom < Texts(lDoc).First(t => t.Text == "CE - SERIJSKI BROJEVI").Bounds.Top); // top logo above the heading
                Assert.True(lBottomImage.Bounds.Top > Texts(lDoc).First(t => t.Text.StartsWith("004 207 240 031 200 300 202")).Bounds.Bottom); // bottom logo in the footer
            }
        }

        [Fact]
        public void ReportPermissions_WritesDefaultsOnce_AndAPermissionRowChangesTheControlOnTheNextRun()
        {
            // ColorPrint is set to 1 as well, because with ColorPrint 0 the heading prints black
            // whatever its Permission_ForeColor row holds, as the theory below shows.
            using (TestDb lDb = new TestDb("UPDATE tblReportPostavke SET Vrijednost = '1' WHERE Report = 'RptCeSerialNumbers' AND Varijabla IN ('ReportPermissions', 'ColorPrint');"))
            {
                lDb.Export("RptCeSerialNumbers");
                // Permission_ rows are counted per report after the first export, and the result
                // is kept to compare after the second run.
                string lCounts = lDb.Query("SELECT Report, COUNT(*) FROM tblReportPostavke WHERE Tip LIKE 'Permission_%' GROUP BY Report ORDER BY Report");

                // The pattern expects one report per row with '|' before its count: any count for
                // the main report and exactly 11 for its subreport.
                Assert.Matches(@"^RptCeSerialNumbers\|\d+\nSubRptCeSerialNumber\|11$", lCounts);
                // The default written for the heading's font size is 14,25, stored with a decimal
                // comma.
                Assert.Equal("14,25", lDb.Query("SELECT Vrijednost FROM tblReportPostavke WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'lblHeading' AND Tip = 'Permission_FontSize'"));

                // The stored permission rows are edited between runs, and the next run must pick
                // up font size 20 and fore color 255, which the assertions below expect as
                // Color.Red.
                lDb.Execute("UPDATE tblReportPostavke SET Vrijednost = '20' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'lblHeading' AND Tip = 'Permission_FontSize';"
                    + "UPDATE tblReportPostavke SET Vrijednost = '255' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'lblHeading' AND Tip = 'Permission_ForeColor';");
                SectionDocument lDoc = Run(lDb, "RptCeSerialNumbers");

                TextItem lHeading = Texts(lDoc).First(t => t.Text == "CE - SERIJSKI BROJEVI");
                Assert.Equal(20f, lHeading.Font.Size);
                Assert.Equal(Color.Red.ToArgb(), lHeading.ForeColor.ToArgb());
                // Equal counts after the second run show that the defaults were not written again
                // once their rows existed.
                Assert.Equal(lCounts, lDb.Query("SELECT Report, COUNT(*) FROM tblReportPostavke WHERE Tip LIKE 'Permission_%' GROUP BY Report ORDER BY Report")); // no duplicates
            }
        }

        /// <summary>
        /// Each case sets ColorPrint and LineHeight and adds a heading fore color of 255. With
        /// ColorPrint 1 the heading stays red (ARGB -65536) and the lines keep weight 1. With
        /// ColorPrint 0 it prints black (-16777216), and LineHeight 2 gives weight 1 + 2 = 3.
        /// </summary>
        [Theory]
        [InlineData("1", "0", -65536, 1f)]      // colours kept (red heading), lines as designed
        [InlineData("0", "2", -16777216, 3f)]   // black print, lines 2 heavier
        public void ColorPrintAndLineHeight_ChangeTheControlsOfTheRun(string pColorPrint, string pLineHeight, int pHeadingArgb, float pLineWeight)
        {
            using (TestDb lDb = new TestDb("UPDATE tblReportPostavke SET Vrijednost = '1' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'ReportPermissions';"
                + "UPDATE tblReportPostavke SET Vrijednost = '" + pColorPrint + "' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'ColorPrint';"
                + "UPDATE tblReportPostavke SET Vrijednost = '" + pLineHeight + "' WHERE Report = 'RptCeSerialNumbers' AND Varijabla = 'LineHeight';"
                + "INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES (1, 'RptCeSerialNumbers', 'Permission_ForeColor', 'lblHeading', '255');"))
            {
                SectionDocument lDoc = Run(lDb, "RptCeSerialNumbers");

                Assert.Equal(pHeadingArgb, Texts(lDoc).First(t => t.Text == "CE - SERIJSKI BROJEVI").ForeColor.ToArgb());
                // Only lines that span more than 7 units horizontally are checked, which leaves
                // out short and vertical lines.
                Assert.All(lDoc.Pages[0].Items.OfType<LineItem>().Where(l => Math.Abs(l.End.X - l.Start.X) > 7f), l => Assert.Equal(pLineWeight, l.LineWeight)); // lineHeader, lnFooter
            }
        }

        /// <summary>Runs a report the way Program.Main does before its export and returns the document.</summary>
        private static SectionDocument Run(TestDb pDb, string pReport)
        {
            // The report is run without an export, so the returned SectionDocument holds the
            // laid-out pages and their items.
            RptMain lReport = ReportUtil.GetReport(new ReportSettings(pReport, 1, pDb.Connection, 1));
            lReport.Run();
            return lReport.Document;
        }

        private static TextItem[] Texts(SectionDocument pDoc)
        {
            // Text items with a null Text are dropped so the callers' lambdas on t.Text cannot
            // throw; pages are flattened in order, so First finds the earliest occurrence.
            return pDoc.Pages.SelectMany(p => p.Items.OfType<TextItem>()).Where(t => t.Text != null).ToArray();
        }

        private static void SaveImage(string pPath, int pWidth, int pHeight, ImageFormat pFormat)
        {
            using (Bitmap lImage = new Bitmap(pWidth, pHeight))
            {
                using (Graphics lGraphics = Graphics.FromImage(lImage))
                {
                    lGraphics.Clear(Color.White);
                    // The border is inset by 2 pixels: from x = 2 with width w - 5, the right edge
                    // lands at w - 3, inside the bitmap; the drawing only gives the report a file
                    // of known size.
                    lGraphics.DrawRectangle(Pens.Black, 2, 2, pWidth - 5, pHeight - 5);
                }
                // The bitmap is saved in the given format before the using block disposes it.
                lImage.Save(pPath, pFormat);
            }
        }
    }
}
