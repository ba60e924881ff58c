/*
 * Drives Program.Main the way a user does, either with arguments or with commands read from
 * standard input, and checks the exit code, console text and files written. EXPORT tests cover a
 * good invoice under three Mediator values, an input that breaks two rules, and a folder of
 * inputs. Further tests cover the built-in TEST invoices, the interactive loop and an unknown
 * command. Each run writes into its own folder from TestEnv.NewTempDir, except TEST, which uses a
 * fixed folder that the test empties first.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ObreLin.Tests
{
    /// <summary>
    /// EXPORT, TEST and the HELP/CLS/EXIT loop as a user runs them: through Program.Main.
    /// </summary>
    public class StartTests
    {
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        [Theory]
        [InlineData("EPoslovanje")]
        [InlineData("Undefined")]
        [InlineData("MojERacunFina")]
        public void ExportAuto_GoodSimpleInvoice_WritesUblInvoice(string pMediator)
        {
            string dir = TestEnv.NewTempDir();
            string ubl = Path.Combine(dir, "ubl.xml"), response = Path.Combine(dir, "response.xml");

            // A successful export leaves only the UBL invoice and no response file.
            int rc = TestEnv.RunMain(out _, null, "EXPORT", "AUTO", "Mediator=" + pMediator, "InFilePath=" + TestEnv.SampleInvoice, "InvoiceOutFilePath=" + ubl, "OutFilePath=" + response);

            Assert.Equal(0, rc);
            Assert.False(File.Exists(response));
            XElement root = XDocument.Load(ubl).Root;
            Assert.Equal("{urn:oasis:names:specification:ubl:schema:xsd:Invoice-2}Invoice", root.Name.ToString());
            Assert.Equal("urn:invoice.hr:ubl-2.1-customizations:FinaInvoice", root.Element(Cbc + "CustomizationID").Value);
            Assert.Equal("17-1-1", root.Element(Cbc + "ID").Value);
            Assert.Equal("2024-05-14", root.Element(Cbc + "IssueDate").Value);
            Assert.Equal("2024-06-13", root.Element(Cbc + "DueDate").Value);
            Assert.Equal("EUR", root.Element(Cbc + "DocumentCurrencyCode").Value);
            XElement total = root.Element(Cac + "LegalMonetaryTotal");
            // Totals trace from the sample: lines of 50.50 and 100.00 give 150.50, 25% tax on that
            // is 37.625, written as 37.63, and 150.50 plus 37.63 gives the payable 188.13.
            Assert.Equal("150.50", total.Element(Cbc + "LineExtensionAmount").Value);
            Assert.Equal("188.13", total.Element(Cbc + "PayableAmount").Value);
            Assert.Equal("EUR", total.Element(Cbc + "PayableAmount").Attribute("currencyID").Value);
            Assert.Equal(new[] { "50.50", "100.00" }, root.Elements(Cac + "InvoiceLine").Select(l => l.Element(Cbc + "LineExtensionAmount").Value));
            XElement taxTotal = root.Element(Cac + "TaxTotal");
            Assert.Equal("37.63", taxTotal.Element(Cbc + "TaxAmount").Value);
            Assert.Equal("25", taxTotal.Element(Cac + "TaxSubtotal").Element(Cac + "TaxCategory").Element(Cbc + "Percent").Value);
        }

        [Fact]
        public void ExportAuto_RuleBreakingInput_WritesResponseListingRulesAndNoInvoice()
        {
            string dir = TestEnv.NewTempDir();
            XDocument input = XDocument.Load(TestEnv.SampleInvoice);
            // Removing the seller's IBAN and the buyer's FormalName breaks exactly two rules, and
            // the response must list them in this order with nothing else.
            input.Root.Element("Seller").Element("IBAN").Remove();
            input.Root.Element("Customer").Element("FormalName").Remove();
            string inFile = Path.Combine(dir, "bad.xml"), ubl = Path.Combine(dir, "ubl.xml"), response = Path.Combine(dir, "response.xml");
            input.Save(inFile);

            TestEnv.RunMain(out _, null, "EXPORT", "Mediator=EPoslovanje", "InFilePath=" + inFile, "InvoiceOutFilePath=" + ubl, "OutFilePath=" + response);

            Assert.False(File.Exists(ubl));
            XElement root = XDocument.Load(response).Root;
            Assert.Equal("Error", root.Attribute("Type").Value);
            // Each message starts with its bracketed rule code; Substring up to the first ']'
            // keeps only that code.
            Assert.Equal(new[] { "[CST01]", "[BR07]" }, root.Elements("Message").Select(m => m.Value.Substring(0, m.Value.IndexOf(']') + 1)));
        }

        [Fact]
        public void ExportAuto_Folder_WritesEachInvoiceUnderItsName()
        {
            // Both inputs are the sample, the second under a different ID, so the written files
            // can be told apart by their ID.
            string inDir = TestEnv.NewTempDir(), outDir = TestEnv.NewTempDir();
            XDocument input = XDocument.Load(TestEnv.SampleInvoice);
            input.Save(Path.Combine(inDir, "a.xml"));
            input.Root.Element("ID").Value = "18-1-1";
            input.Save(Path.Combine(inDir, "b.xml"));

            // With folders as InFilePath and InvoiceOutFilePath, Main exports every file and names
            // each output after its input.
            TestEnv.RunMain(out _, null, "EXPORT", "Mediator=EPoslovanje", "InFilePath=" + inDir, "InvoiceOutFilePath=" + outDir, "OutFilePath=" + outDir);

            Assert.Equal("17-1-1", XDocument.Load(Path.Combine(outDir, "a.xml")).Root.Element(Cbc + "ID").Value);
            Assert.Equal("18-1-1", XDocument.Load(Path.Combine(outDir, "b.xml")).Root.Element(Cbc + "ID").Value);
        }

        [Theory]
        [InlineData("TEST")]
        [InlineData("EXPORT", "TEST")]
        public void ExportTest_WritesBuiltInInvoicesOrTheirRuleErrors(params string[] pArgs)
        {
            // TEST writes into this fixed folder under the temp path; deleting it first means
            // every file found here was written by this run.
            string folder = Path.Combine(Path.GetTempPath(), "TESTS", "Milenex.Invoices");
            string[] ids = { "0000-1-1", "0000-2-2", "0001-1-1", "0002-1-1" };
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }

            TestEnv.RunMain(out _, null, pArgs);

            foreach (string id in ids)
            {
                // Each built-in id must match exactly one written XML file, whether that is the
                // invoice or its response.
                string[] written = Directory.GetFiles(folder, "*" + id + "*.xml");
                Assert.Single(written);
            }
            // Any response file in the folder must report an error.
            Assert.All(Directory.GetFiles(folder, "Response_*.xml"), f => Assert.Equal("Error", XDocument.Load(f).Root.Attribute("Type").Value));
        }

        [Fact]
        public void Loop_AnswersHelpClsAndUnknownCommands_UntilExit()
        {
            // With no arguments, Main reads commands from standard input one line at a time, and
            // EXIT ends the loop with exit code 0.
            int rc = TestEnv.RunMain(out string output, "HELP\nCLS\nFOO 1\nEXPORT Bar=1\nEXIT\nHELP\n");

            Assert.Equal(0, rc);
            // The line describing CLS appears once, showing that the HELP after EXIT never ran.
            Assert.Single(output.Split('\n').Where(l => l.Contains("clears the console")));
            Assert.Contains("GET_INFO", output);
            // An unknown command or parameter is reported, and the loop goes on to the next line.
            Assert.Contains("Unknown command: FOO", output);
            Assert.Contains("Unknown parameter: Bar=1", output);
        }

        [Fact]
        public void Start_UnknownCommand_EndsWithError()
        {
            // Given as an argument, an unknown command ends Main with exit code 1 rather than the
            // loop's 0.
            Assert.Equal(1, TestEnv.RunMain(out string output, null, "FOO"));
            Assert.Contains("Unknown command: FOO", output);
        }
    }
}
