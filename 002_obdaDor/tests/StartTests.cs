/*
 * xUnit tests that run obdaDor's report export, settings loading and DBManager calls against a
 * TestDb, which each test opens in its own using block so it is disposed when the test ends.
 * Export tests pass a report name, export type and language to TestDb and check the text or file
 * that comes back. Settings tests build a ReportSettings on lDb.Connection and call LoadSettings
 * before reading values or data sources. DBManager tests bind parameters by name or write a
 * changed DataSet back, then compare the result with a direct lDb.Query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using obdaDor.DbLayer;
using obdaDor.Reports;
using obdaDor.Utils;
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// obdaDor's start (Program.Main) against the SQLite database built from db/, and the settings paths it rests on.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Each row runs the test once: language 1 expects the Croatian headings and language 2 the
        /// English ones.
        /// </summary>
        [Theory]
        [InlineData(1, "OTPREMNICA br. OT-1/2024", "Količina", "Pozicija / objekt")]
        [InlineData(2, "DELIVERY NOTE No. OT-1/2024", "Qty", "Position / site")]
        public void DeliveryList_HeadlessExport_HoldsRowsAndTranslatedHeadings(int pLanguage, string pHeading, string pQuantity, string pName)
        {
            using (TestDb lDb = new TestDb())
            {
                // The assertions only check that each string is present somewhere in the text, so
                // neither the layout nor the order of rows is tested.
                string lText = lDb.Export("RptDeliveryList", "Txt", pLanguage);

                Assert.Contains(pHeading, lText);
                Assert.Contains(pQuantity, lText);
                Assert.Contains(pName, lText);
                // These data values are the same in both languages, so each run checks them.
                Assert.Contains("15.03.2024.", lText);
                Assert.Contains("Građevinar d.o.o., Savska 5, 10000 Zagreb, Hrvatska", lText); // CustomerFormat
                Assert.Contains("Stambena zgrada Savica", lText);                                // ShowObject 2: frame rows get their object
                Assert.Contains("105-1-1", lText);                                               // fldName formula
                Assert.Contains("Prozor drvo-ALU 60x60", lText);
                Assert.Contains("K-07", lText);
                Assert.Contains("OT-2/2024", lText);
                Assert.Contains("Ivan Horvat, Lipa 3, 21000 Split, Hrvatska", lText);
            }
        }

        /// <summary>
        /// The totals label is language-dependent, but the amounts below are expected in the same
        /// form in both runs.
        /// </summary>
        [Theory]
        [InlineData(1, "Evidencija plaćanja računa", "Ukupno:")]
        [InlineData(2, "Invoice payment record", "Grand total:")]
        public void PaymentList_HeadlessExport_HoldsRowsTotalsAndTranslatedHeadings(int pLanguage, string pHeading, string pTotal)
        {
            using (TestDb lDb = new TestDb())
            {
                string lText = lDb.Export("RptPaymentList", "Txt", pLanguage);

                Assert.Contains(pHeading, lText);
                Assert.Contains(pTotal, lText);
                Assert.Contains("Građevinar d.o.o. (101), Zagreb", lText); // CustomerNameFormat
                Assert.Contains("14-1-1", lText);
                Assert.Contains("11.03.2024.", lText);
                Assert.Contains("Transakcijski račun", lText);
                Assert.Contains("15.625,00", lText);
                // Iznos splits into Placeno and Neplaceno: 13.080,50 + 13.537,40 = 26.617,90, with
                // a dot for thousands and a comma for decimals.
                Assert.Contains("26.617,90", lText); // sum of Iznos
                Assert.Contains("13.080,50", lText); // sum of Placeno
                Assert.Contains("13.537,40", lText); // sum of Neplaceno
            }
        }

        /// <summary>
        /// Each row pairs an export type with the leading characters its file must have; "PK" is
        /// the ZIP signature, and Html is checked only for opening markup.
        /// </summary>
        [Theory]
        [InlineData("Pdf", "%PDF")]
        [InlineData("Rtf", "{\\rtf")]
        [InlineData("Html", "<")]
        [InlineData("Excel", "PK")]
        public void HeadlessExport_WritesEachTypeThroughTheExportSwitch(string pType, string pStart)
        {
            using (TestDb lDb = new TestDb())
            {
                // Main takes its arguments in a fixed positional order and must return 0 when the
                // export succeeds.
                Assert.Equal(0, lDb.Main("RptPaymentList", "1", lDb.Connection, "1", pType, lDb.ExportPath("RptPaymentList", pType)));
                // TrimStart lets a file that begins with whitespace or a newline still match its
                // expected start.
                Assert.StartsWith(pStart, File.ReadAllText(lDb.ExportPath("RptPaymentList", pType)).TrimStart());
            }
        }

        [Fact]
        public void UnknownReport_EndsWithErrorAndNoFile()
        {
            using (TestDb lDb = new TestDb())
            {
                // An unknown report name must give a nonzero result and leave no file at the
                // target path.
                Assert.NotEqual(0, lDb.Main("RptNoSuchReport", "1", lDb.Connection, "1", "Txt", lDb.ExportPath("RptNoSuchReport")));
                Assert.False(File.Exists(lDb.ExportPath("RptNoSuchReport")));
            }
        }

        [Fact]
        public void Settings_AreLoadedByType()
        {
            // The seed adds a Permission setting with its Width subtype, a Variable setting, a row
            // with an unrecognised type, and a row for user 2 that must not reach user 1.
            using (TestDb lDb = new TestDb("INSERT INTO tblReportPostavke VALUES (1, 'RptDeliveryList', 'txtName', '50', 'Permission_Width'), (1, 'RptDeliveryList', 'DataSourceOrderBy', 'x', 'Variable'), (1, 'RptDeliveryList', 'Odd', '1', 'Unknown'), (2, 'RptDeliveryList', 'ShowObject', '0', 'Variable');"))
            {
                ReportSettings lSettings = new ReportSettings("RptDeliveryList", 1, lDb.Connection, 1);
                lSettings.LoadSettings();

                // Asking with SettingType.DataSource returns the DataSource-typed value, not the
                // seeded 'x' that the untyped call below returns.
                Assert.Equal("[BrDok], [RN], [RNSt]", lSettings.Get("DataSourceOrderBy", SettingType.DataSource));
                Assert.Equal("x", lSettings.Get("DataSourceOrderBy"));
                // ShowObject stays "2" even though user 2 has it set to "0", so only rows for the
                // user passed to the constructor are loaded.
                Assert.Equal("2", lSettings.Get("ShowObject"));
                Assert.Equal("\"Alnovik d.o.o.\"", lSettings.Get("Company", SettingType.Field));
                // Company exists only as a Field setting, so an untyped Get finds nothing and
                // returns null.
                Assert.Null(lSettings.Get("Company"));
                Setting lWidth = lSettings.Settings.Single(s => s.Variable == "txtName");
                Assert.Equal(SettingType.Permission, lWidth.Type);
                Assert.Equal(PermissionType.Width, lWidth.PermissionType);
                Assert.Equal(SettingType.None, lSettings.Settings.Single(s => s.Variable == "Odd").Type);
            }
        }

        [Fact]
        public void DataSource_IsWrappedWithWhereAndOrderBy()
        {
            using (TestDb lDb = new TestDb())
            {
                ReportSettings lSettings = new ReportSettings("RptDeliveryList", 1, lDb.Connection, 1);
                lSettings.LoadSettings();

                // The second and third arguments add a WHERE condition and an ORDER BY; sorting by
                // [Kolicina] DESC puts the PVC window first.
                DataTable lData = lSettings.GetDataSource("DataSource", "[BrDok] = 'OT-1/2024' AND [RNStOkv] = '1'", "[Kolicina] DESC");

                Assert.Equal(new[] { "Prozor PVC 120x140", "Balkonska vrata 90x220" }, lData.Rows.Cast<DataRow>().Select(r => r["Pozicija"].ToString()));
                // Datum must come back as a DateTime, not as text.
                Assert.Equal(new DateTime(2024, 3, 15), lData.Rows[0]["Datum"]);
                Assert.Equal(5, lSettings.GetDataSource("DataSource").Rows.Count);
                // A setting name that does not exist gives null instead of throwing.
                Assert.Null(lSettings.GetDataSource("DataSourceMissing"));
            }
        }

        [Fact]
        public void FieldSetting_BecomesCalculatedField()
        {
            using (TestDb lDb = new TestDb())
            {
                RptMain lReport = ReportUtil.GetReport(new ReportSettings("RptDeliveryList", 1, lDb.Connection, 1));
                // Run has to be called before CalculatedFields is checked.
                lReport.Run();

                Assert.True(lReport.CalculatedFields.Contains("Company"));
                // The Field value becomes the formula with "=" in front, and its evaluated Value
                // has the quotes removed.
                Assert.Equal("=\"Alnovik d.o.o.\"", lReport.CalculatedFields["Company"].Formula);
                Assert.Equal("Alnovik d.o.o.", lReport.CalculatedFields["Company"].Value);
            }
        }

        [Fact]
        public void OdbcNamedParameters_BindByName()
        {
            using (TestDb lDb = new TestDb())
            {
                ReportSettings lSettings = new ReportSettings("RptDeliveryList", 1, lDb.Connection, 1);
                lSettings.DBManager.CreateParameters();
                // @report is added first although @korisnik comes first in the query, so the match
                // only holds if binding is by name.
                lSettings.DBManager.AddParameter("@report", "RptPaymentList");
                lSettings.DBManager.AddParameter("@korisnik", 1L);

                // The expected count comes from a direct query and is compared as a string.
                Assert.Equal(lDb.Query("SELECT COUNT(*) FROM tblReportPostavke WHERE Korisnik = 1 AND Report = 'RptPaymentList'"), Convert.ToString(lSettings.DBManager.GetScalar("SELECT COUNT(*) FROM [tblReportPostavke] WHERE [Korisnik] = @korisnik AND [Report] = @report")));
            }
        }

        [Fact]
        public void ChangeDataSet_WritesEachRowsOwnValues()
        {
            using (TestDb lDb = new TestDb("CREATE TABLE tblTest([Id] INTEGER PRIMARY KEY, [Naziv] TEXT); INSERT INTO tblTest VALUES(1, 'a');"))
            {
                DBManager lDbManager = new ReportSettings("RptDeliveryList", 1, lDb.Connection, 1).DBManager;
                DataSet lData = lDbManager.GetDataSet("SELECT [Id], [Naziv] FROM tblTest");
                // One row is updated and one is added; no row is deleted, so the DELETE statement
                // is never run.
                lData.Tables[0].Rows[0]["Naziv"] = "b";
                lData.Tables[0].Rows.Add(2, "c");

                // ODBC markers are positional: the parameters are named for the columns whose values they take
                lDbManager.ChangeDataSet(lData, "INSERT INTO tblTest([Naziv], [Id]) VALUES(?, ?)", "UPDATE tblTest SET [Naziv] = ? WHERE [Id] = ?", "DELETE FROM tblTest WHERE [Naziv] = ? AND [Id] = ?", new Dictionary<string, object> { { "@Naziv", null }, { "@Id", null } });

                // Rows come back with "|" between columns and "\n" between rows: row 1 was updated
                // to b and row 2 was inserted.
                Assert.Equal("1|b\n2|c", lDb.Query("SELECT * FROM tblTest ORDER BY [Id]"));
            }
        }
    }
}
