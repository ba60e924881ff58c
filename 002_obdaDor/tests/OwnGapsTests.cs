/*
 * Tests CompanyInfo and SubRptProfiles directly, without a database. A hand-built DataRow feeds
 * the letterhead RTF blocks, and a DataTable is bound to a profile subreport that is then run on
 * its own. Every test runs under the hr-HR culture, which fixes the number formats the subreport
 * checks expect.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Reports.Core;
using obdaDor.Reports.CuttingList;
using obdaDor.Utils;
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// The project's own classes: the letterhead blocks of CompanyInfo and a cutting-list subreport.
    /// </summary>
    public class OwnGapsTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the culture is set before each test. hr-HR
        /// groups thousands with a dot and uses a comma for decimals.
        /// </summary>
        public OwnGapsTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
        }

        [Fact]
        public void CompanyInfo_LetterheadBlocks_FromRowAndTranslatedLabels_EmptyWithoutRow()
        {
            DataTable lTable = new DataTable();
            // MatBr, PDVID, Fax, Banka and Gsm are absent, so GetValue returns empty for them and
            // their lines are skipped.
            foreach (string lColumn in new[] { "Naziv", "Djelatnost", "Adresa", "Posta", "Mjesto", "Drzava", "OIB", "Telefon", "Email" }) lTable.Columns.Add(lColumn);
            lTable.Rows.Add("Građevinar d.o.o.", "Gradnja", "Savska 5", "10000", "Zagreb", "Hrvatska", "98765432106", "01 6543 210", "");
            // Name has an empty label, so the name prints without a prefix. Address gets "Adresa:"
            // followed by a space.
            Dictionary<string, string> lLabels = new Dictionary<string, string> { { "Name", "" }, { "Address", "Adresa:" }, { "Oib", "OIB:" }, { "Phone", "Tel." } };

            CompanyInfo lInfo = new CompanyInfo(lTable.Rows[0], false, lLabels);
            string lLeft = lInfo.ToRtfLeft(false);
            string lRight = lInfo.ToRtfRight();

            Assert.Equal("Građevinar d.o.o.", lInfo.Name);
            Assert.StartsWith("{\\rtf1", lLeft);
            Assert.Contains("\\ql", lLeft);
            Assert.Contains("\\b Gra\\u273?evinar d.o.o.\\b0", lLeft);
            Assert.Contains("Adresa: Savska 5\\par", lLeft);
            // Posta and Mjesto are joined with a space, and Drzava follows after a comma because
            // it is not empty.
            Assert.Contains("10000 Zagreb, Hrvatska\\par", lLeft);
            Assert.DoesNotContain("OIB", lLeft);
            Assert.DoesNotContain("Savska", lInfo.ToRtfLeft(true));   // short version: the name only
            Assert.Contains("\\qr", lRight);
            Assert.Contains("OIB: 98765432106\\par", lRight);
            // IsZas is false, so only Telefon is printed, after the label "Tel." and a space.
            Assert.Contains("Tel. 01 6543 210\\par", lRight);
            Assert.DoesNotContain("Email", lRight);                     // empty value, no line

            // A null row makes every GetValue empty, so no line is added and each block holds only
            // the RTF header and the closing brace.
            CompanyInfo lNone = new CompanyInfo(null, true, lLabels);
            Assert.Equal("", lNone.Name);
            Assert.DoesNotContain("\\par\r\n", lNone.ToRtfLeft(false) + lNone.ToRtfRight());
        }

        [Fact]
        public void CuttingListSubreport_PrintsItsRows_QuantityTimesPosition_AndAgainAfterHide()
        {
            DataTable lData = new DataTable();
            lData.Columns.Add("Sifra");
            lData.Columns.Add("Naziv");
            lData.Columns.Add("Duljina", typeof(double));
            lData.Columns.Add("Kolicina", typeof(double));
            lData.Rows.Add("P-7001", "Okvir 70 mm", 1250.0, 2.0);
            lData.Rows.Add("P-7002", "Krilo 70 mm", 1180.5, 4.0);

            SubRptProfiles lReport = new SubRptProfiles(new ReportSettings("RptCuttingList", 1, "", 1));
            // Each Kolicina value is multiplied by 3 when printed, as the checks below expect.
            lReport.Quantity = 3;
            lReport.DataSource = lData;
            // The subreport is hidden and then given its section defaults before Run; the
            // assertions show that its rows still print.
            lReport.HideReport();
            lReport.SetSectionDefaults();
            lReport.Run();

            List<string> lTexts = lReport.Document.Pages.SelectMany(p => p.Items).OfType<TextItem>().Select(t => t.Text).ToList();
            Assert.Contains("P-7001", lTexts);
            Assert.Contains("Krilo 70 mm", lTexts);
            // Duljina uses "#,##0.#": 1250 drops the optional decimal and prints "1.250", while
            // 1180.5 prints "1.180,5".
            Assert.Contains("1.250", lTexts);
            Assert.Contains("1.180,5", lTexts);
            Assert.Contains("6", lTexts);     // 2 pieces x 3 windows
            // 4 pieces times 3 gives 12.
            Assert.Contains("12", lTexts);
        }
    }
}
