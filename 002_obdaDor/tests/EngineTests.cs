/*
 * Runs named reports and checks the laid-out text of the pages they produce. Each test builds a
 * TestDb, sometimes with extra SQL. RunPages resolves the report through ReportUtil.GetReport with
 * user 1 and language 1, runs it and collects its pages. Lines then flattens those pages into text
 * lines sorted in reading order. The assertions work on that flat list: AssertInOrder checks the
 * sequence of texts, ValuesRightOf reads the value printed beside a label, and the page tests also
 * use each line's Page and Top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Reports;
using obdaDor.Utils;
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// The reports run through the ActiveReports stand-in's engine (Run, as Viewer.LoadDocument does) on the data in db/:
    /// rows, group breaks and totals, a formula with ?:, running summaries, subreports, page overflow, NewPage and page counts.
    /// </summary>
    public class EngineTests
    {
        [Fact]
        public void CustomerCartList_Run_RowsGroupHeadingsAndGroupTotals()
        {
            // The using block disposes the TestDb after the assertions, so each test works on its
            // own fresh instance.
            using (TestDb lDb = new TestDb())
            {
                List<Line> lLines = Run(lDb, "RptCustomerCartList");

                // group break on the agent: heading, its rows, its footer totals, then the next agent
                AssertInOrder(lLines, "[201] Zastupstvo Jug d.o.o., Obala 1, 20000 Dubrovnik, Hrvatska", "[K-02] Kuća Horvat, RN 112",
                    "[K-07] Građevinar d.o.o., RN 105", "Ukupno kracni:", "[211] Zastupstvo Sjever d.o.o., Ilica 200, 10000 Zagreb, Hrvatska",
                    "[K-12] Stolarija Kos d.o.o., RN 118", "Ukupno kracni:");
                // running summaries restarting per group: a Count and a Sum
                Assert.Equal(new[] { "3", "2" }, ValuesRightOf(lLines, "Ukupno kracni:"));
                // The second label carries a Sum per agent group: 19 for the first agent and 8 for
                // the second, in page order.
                Assert.Equal(new[] { "19", "8" }, ValuesRightOf(lLines, "Ukupno okvira:"));
            }
        }

        [Fact]
        public void InvoiceRecapitulationList_Run_NestedGroupSubtotalsAndGrandTotal()
        {
            using (TestDb lDb = new TestDb())
            {
                List<Line> lLines = Run(lDb, "RptInvoiceRecapitulationList");

                // Both groups end with the same "Ukupno:" label, so AssertInOrder matches its
                // first occurrence after the first group's rows and its next one after the second
                // group's; the grand total must follow both.
                AssertInOrder(lLines, "Veleprodaja", "Građevinar d.o.o. (101), 10000 Zagreb", "Račun R1", "Stolarija Kos d.o.o. (103), 31000 Osijek",
                    "Ukupno:", "Maloprodaja", "Ivan Horvat (102), 21000 Split", "Odobrenje", "Ukupno:", "SVEUKUPNO:");
                Assert.Equal(new[] { "8.044,00", "760,00" }, ValuesRightOf(lLines, "Ukupno:"));    // subtotals per group
                Assert.Equal(new[] { "8.804,00" }, ValuesRightOf(lLines, "SVEUKUPNO:"));          // grand total over all rows
            }
        }

        /// <summary>
        /// The first case leaves the data as is, so the formula takes the branch that appends the
        /// percentage. The second sets every Tax to 0, so it falls to the plain-colon branch.
        /// </summary>
        [Theory]
        [InlineData("", "Osnovica PDV-a (25%):", "PDV (25%):")]
        [InlineData("UPDATE tblInvoiceAdvanceRecapitulation SET Tax = 0;", "Osnovica PDV-a:", "PDV:")]
        public void Invoice_AdvanceSubreport_TernaryFormulaWithToStringFormat(string pExtraSql, string pBaseLabel, string pTaxLabel)
        {
            using (TestDb lDb = new TestDb(pExtraSql))
            {
                List<Line> lLines = Run(lDb, "RptInvoice");

                // fldBaseTaxAmount / fldTaxAmount: ={lbl} + (Tax > 0 ? " (" + Tax.ToString("#,##0.##") + "%):" : ":")
                AssertInOrder(lLines, "Predujam br. 9-1-1 (20.02.2024)", pBaseLabel, pTaxLabel, "Razlika PDV-a:");
                // The base amount beside the label is the same in both cases; only the label text
                // depends on Tax.
                Assert.Equal(new[] { "-800,00" }, ValuesRightOf(lLines, pBaseLabel));
            }
        }

        [Fact]
        public void CuttingList_Subreports_GrowTheirDetailBetweenPositions()
        {
            using (TestDb lDb = new TestDb())
            {
                List<Line> lLines = Run(lDb, "RptCuttingList");

                // each position's subreport rows (profiles, fittings, reinforcements, fillings) sit in its own detail, before the next position
                AssertInOrder(lLines, "1. Prozor dvokrilni 1200x1400  Kol: 4  [Salamander S70]  [Bijela]  [Iznutra]  P1  ", "Stulp S70",
                    "Staklo 4-16-4 Low-E", "2. Balkonska vrata 900x2200  Kol: 2  [S70]  [Bijela]  [Iznutra]  V1  ",
                    "Balkonska ručica", "Prag ALU nizak", "3. Fiksni prozor 600x600  Kol: 1  [S70]  [Bijela]  [Iznutra]  F1  ");
                Line lProfiles = lLines.First(l => l.Text == "Stulp S70");
                Line lReinforcement = lLines.First(l => l.Text == "Armatura čelik 20 mm");
                Line lFilling = lLines.First(l => l.Text == "Staklo 4-16-4 Low-E");
                // The filling must lie below both the profile row and the reinforcement row. Top
                // comes from Lines, in inches rounded to two decimals.
                Assert.True(lFilling.Top > Math.Max(lProfiles.Top, lReinforcement.Top), "controls below the grown subreports are pushed down");
            }
        }

        [Fact]
        public void DeliveryList_LongNote_OverflowsPagesWithRepeatedHeadingAndPageCount_NewPagePerNote()
        {
            // The recursive CTE yields i from 1 to 70, inserting 70 rows for note OT-3 so it
            // cannot fit on one page. The UPDATE then switches on GroupNewPage for this report.
            string lSql = "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 70) "
                + "INSERT INTO tblDeliveryList SELECT 'OT-3/2024', '2024-03-20', 101, 'Pozicija ' || i, 'Objekt X', '120', printf('%03d', i), '0', 1, 'kom', 'K-09', '' FROM n;"
                + "UPDATE tblReportPostavke SET Vrijednost = '1' WHERE Report = 'RptDeliveryList' AND Varijabla = 'GroupNewPage';";
            using (TestDb lDb = new TestDb(lSql))
            {
                List<Page> lPages = RunPages(lDb, "RptDeliveryList");
                List<Line> lLines = Lines(lPages);
                int lCount = lPages.Count;

                Assert.True(lCount >= 4, "OT-1 and OT-2 on a page each, OT-3 over two pages or more: " + lCount);
                // Page is a 0-based index, so 1 means the second page.
                Assert.Equal(1, lLines.First(l => l.Text == "OTPREMNICA br. OT-2/2024").Page);       // NewPage.Before per note
                int lFirstOt3 = lLines.First(l => l.Text == "OTPREMNICA br. OT-3/2024").Page;
                Assert.Equal(2, lFirstOt3);
                // Every page from the first OT-3 page to the last must repeat the note heading and
                // show its number over the total. It must also keep all items at least half an
                // inch above the page bottom.
                for (int p = lFirstOt3; p < lCount; p++)
                {
                    Assert.Contains(lLines, l => l.Page == p && l.Text == "OTPREMNICA br. OT-3/2024");  // RepeatStyle.OnPage
                    // p is 0-based, so with 5 pages the page at index 2 must show "3 / 5".
                    Assert.Contains(lLines, l => l.Page == p && l.Text == (p + 1) + " / " + lCount);   // ReportInfo {PageNumber} / {PageCount}
                    Assert.DoesNotContain(lPages[p].Items, i => i.Bounds.Bottom > lPages[p].Height - 0.5f);
                }
                AssertInOrder(lLines, "Pozicija 1", "Pozicija 2", "Pozicija 69", "Pozicija 70");
                Line lLast = lLines.First(l => l.Text == "Pozicija 70");
                // The last row lands on the last page, so no further page follows the overflow.
                Assert.Equal(lCount - 1, lLast.Page);
                Assert.Contains(lLines, l => l.Page == lLast.Page && l.Top == lLast.Top && l.Text == "70");  // the row counter runs on across pages
            }
        }

        [Fact]
        public void Invoice_FooterNotesOnlyOnLastPage_FromPageNumberAndCount()
        {
            // Three report settings for user 1 switch on footer notes, limit the page footer to
            // the last pages and supply the footer text.
            string lSql = "INSERT INTO tblReportPostavke (Korisnik, Report, Tip, Varijabla, Vrijednost) VALUES "
                + "(1, 'RptInvoice', 'Variable', 'PrintFooterNotes', '1'), (1, 'RptInvoice', 'Variable', 'ShowPageFooterOnlyOnLastPages', '1'), "
                + "(1, 'RptInvoice', 'Variable', 'FooterText', 'Hvala na povjerenju.');";
            using (TestDb lDb = new TestDb(lSql))
            {
                List<Page> lPages = RunPages(lDb, "RptInvoice");
                List<Line> lLines = Lines(lPages);

                // At least two pages are needed; otherwise the first page is also the last and the
                // next check could not tell them apart.
                Assert.True(lPages.Count > 1);
                // PageFooterBeforePrint compares the "{PageNumber};{PageCount}" of varPageCount
                Assert.Equal(new[] { lPages.Count - 1 }, lLines.Where(l => l.Text == "Hvala na povjerenju.").Select(l => l.Page).ToArray());
            }
        }

        #region Helpers

        /// <summary>A text on a page: page index (0-based), top in inches, text.</summary>
        private class Line
        {
            /// <summary>
            /// 0-based index of the page within the document, taken from its position in the page
            /// list.
            /// </summary>
            public int Page;
            /// <summary>
            /// Rounded to two decimals, so texts printed on one row compare equal by Top.
            /// </summary>
            public float Top;
            /// <summary>
            /// Left edge, used for ordering within a row and by ValuesRightOf.
            /// </summary>
            public float Left;
            public string Text;
        }

        /// <summary>
        /// Run lays out the whole document before Pages is read, so the list holds every page.
        /// </summary>
        private static List<Page> RunPages(TestDb pDb, string pReport)
        {
            RptMain lReport = ReportUtil.GetReport(new ReportSettings(pReport, 1, pDb.Connection, 1));
            lReport.Run();
            return lReport.Document.Pages.ToList();
        }

        private static List<Line> Run(TestDb pDb, string pReport)
        {
            return Lines(RunPages(pDb, pReport));
        }

        /// <summary>The non-empty texts of the pages in reading order.</summary>
        private static List<Line> Lines(List<Page> pPages)
        {
            // SelectMany passes each page's index i. Sorting by page, then rounded top, then left
            // gives reading order, whatever order the items are stored in.
            return pPages.SelectMany((p, i) => p.Items.OfType<TextItem>().Where(t => !string.IsNullOrEmpty(t.Text))
                    .Select(t => new Line { Page = i, Top = (float)Math.Round(t.Bounds.Top, 2), Left = t.Bounds.Left, Text = t.Text }))
                .OrderBy(l => l.Page).ThenBy(l => l.Top).ThenBy(l => l.Left).ToList();
        }

        /// <summary>Asserts the texts occur in this order (each after the previous one).</summary>
        private static void AssertInOrder(List<Line> pLines, params string[] pTexts)
        {
            // lFrom moves past each match, so a repeated text such as a group total label matches
            // its next occurrence. A text that appears out of order fails.
            int lFrom = 0;
            foreach (string lText in pTexts)
            {
                int lIndex = pLines.FindIndex(lFrom, l => l.Text == lText);
                // On failure the message lists every line with its page and top, to show where the
                // layout differs.
                Assert.True(lIndex >= 0, "'" + lText + "' after line " + lFrom + " in:\n" + string.Join("\n", pLines.Select(l => l.Page + " " + l.Top + " " + l.Text)));
                lFrom = lIndex + 1;
            }
        }

        /// <summary>For each occurrence of a label, the nearest text to its right on the same line.</summary>
        private static string[] ValuesRightOf(List<Line> pLines, string pLabel)
        {
            // A value counts as on the same line when its Top differs by less than 0.05 inch, and
            // the nearest one to the right is taken. First throws when none exists, which also
            // fails the test.
            return pLines.Where(l => l.Text == pLabel)
                .Select(l => pLines.Where(v => v.Page == l.Page && Math.Abs(v.Top - l.Top) < 0.05f && v.Left > l.Left).OrderBy(v => v.Left).First().Text)
                .ToArray();
        }

        #endregion
    }
}
