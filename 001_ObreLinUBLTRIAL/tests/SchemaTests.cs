/*
 * Runs EXPORT through Program.Main with XML schema checking turned on against the local UBL 2.1
 * Invoice schema, and checks what a passing and a failing invoice leave behind: console text, the
 * UBL file and the response file. The Export helper saves the input next to the target file and
 * asserts exit code 0 even when the check fails, so each outcome is judged from output and files.
 * The last test bypasses Main. It calls XmlSchemeValidator on a model filled with optional
 * elements to check their order against the schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Milenex.Invoices.Exports;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Validators;
using ObreLin.Converters;
using ObreLin.Models;
using Xunit;

namespace ObreLin.Tests
{
    /// <summary>
    /// EXPORT's XML schema check against the local UBL 2.1 schema, through Program.Main.
    /// </summary>
    public class SchemaTests
    {
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        /// <summary>
        /// pExtra follows the fixed arguments, so a test can add switches such as
        /// ValidateBussinessRules=0 or OutFilePath; the method returns everything Main printed.
        /// </summary>
        private static string Export(XDocument pInput, string pUbl, params string[] pExtra)
        {
            string inFile = Path.Combine(Path.GetDirectoryName(pUbl), "in.xml");
            pInput.Save(inFile);
            string[] args = { "EXPORT", "AUTO", "Mediator=EPoslovanje", "InFilePath=" + inFile, "InvoiceOutFilePath=" + pUbl, "ValidateXmlSchema=1", "XmlSchemaLocation=" + TestEnv.UblInvoiceXsd };
            Assert.Equal(0, TestEnv.RunMain(out string output, null, args.Concat(pExtra).ToArray()));
            return output;
        }

        [Fact]
        public void SchemaCheck_GoodInvoice_PassesSilently()
        {
            string ubl = Path.Combine(TestEnv.NewTempDir(), "ubl.xml");

            // A valid invoice prints nothing and leaves the UBL file in place.
            string output = Export(XDocument.Load(TestEnv.SampleInvoice), ubl);

            Assert.Equal("", output);
            Assert.True(File.Exists(ubl));
        }

        [Fact]
        public void SchemaCheck_InvoiceWithoutIssueDate_IsReported()
        {
            string ubl = Path.Combine(TestEnv.NewTempDir(), "ubl.xml");
            XDocument input = XDocument.Load(TestEnv.SampleInvoice);
            // With IssueDate gone and business rules switched off, only the schema check can
            // report the gap; the failure is printed, no UBL file is written, and the response's
            // Message names the element.
            input.Root.Element("IssueDate").Remove();

            string response = Path.Combine(Path.GetDirectoryName(ubl), "response.xml");
            string output = Export(input, ubl, "ValidateBussinessRules=0", "OutFilePath=" + response);

            Assert.Contains("Validation error", output);
            Assert.Contains("IssueDate", output);
            Assert.False(File.Exists(ubl));
            Assert.Contains("IssueDate", XDocument.Load(response).Root.Element("Message").Value);
        }

        [Fact]
        public void SchemaCheck_OtherUnitCurrencyAndBuyerCountry_AreWritten_UnknownUnitGivesBR23()
        {
            string dir = TestEnv.NewTempDir();
            string ubl = Path.Combine(dir, "ubl.xml"), response = Path.Combine(dir, "response.xml");
            XDocument input = XDocument.Load(TestEnv.SampleInvoice);
            input.Root.Element("Currency").Value = "USD";
            input.Root.Element("Customer").Element("Address").Element("Country").Value = "SI";
            XElement unit = input.Root.Element("Items").Element("Item").Element("Unit");
            unit.Value = "KGM";

            // USD, SI and KGM pass both the rules and the schema, and the written document carries
            // each code in its place; the currency also appears as the amount's currencyID.
            Assert.Equal("", Export(input, ubl));

            XElement root = XDocument.Load(ubl).Root;
            Assert.Equal("USD", root.Element(Cbc + "DocumentCurrencyCode").Value);
            Assert.Equal("USD", root.Element(Cac + "LegalMonetaryTotal").Element(Cbc + "PayableAmount").Attribute("currencyID").Value);
            Assert.Equal("SI", root.Element(Cac + "AccountingCustomerParty").Descendants(Cbc + "IdentificationCode").Single().Value);
            Assert.Equal("KGM", root.Element(Cac + "InvoiceLine").Element(Cbc + "InvoicedQuantity").Attribute("unitCode").Value);

            // The same input element is changed in place and the old file deleted, so the second
            // run alone decides whether ubl.xml exists; an unknown unit is caught by rule BR23.
            unit.Value = "XYZ";
            File.Delete(ubl);
            Export(input, ubl, "OutFilePath=" + response);

            Assert.False(File.Exists(ubl));
            Assert.StartsWith("[BR23]", XDocument.Load(response).Root.Element("Message").Value);
        }

        [Fact]
        public void SchemaCheck_ModelElementsFollowUblOrder()
        {
            // Main is not involved here, so this test sets the culture, resets parameters and
            // points XmlSchemaLocation at the schema itself.
            TestEnv.SetCulture();
            AppInParameters.Reset();
            AppInParameters.XmlSchemaLocation = TestEnv.UblInvoiceXsd;
            InvoiceConverterFina converter = new InvoiceConverterFina();
            Invoice invoice = (Invoice)converter.GetInvoice(converter.GetSInvoice(XDocument.Load(TestEnv.SampleInvoice)));
            InvoiceLineType line = invoice.InvoiceLines[0];
            // Filling these optional parts makes the writer emit them, so the schema check also
            // covers where they stand among their sibling elements.
            line.TaxTotals = invoice.TaxTotals;
            line.Item.AdditionalItemProperties = new List<ItemPropertyDataType> { new ItemPropertyDataType { Name = "Boja", Value = "crna" } };
            invoice.AdditionalDocumentReferences[0].DocumentDescriptions = new List<string> { "Vizualizacija" };
            invoice.PaymentMeans[0].PayeeFinancialAccount.CurrencyCode = CurrencyDataType.EUR;
            invoice.PaymentMeans[0].PayeeFinancialAccount.FinancialInstitutionBranch = new BranchType { ID = new IdentifierDataType("ZABAHR2X") };

            // The validator reports on the console, so Console.Out is swapped and restored in
            // finally even if Validate throws; an empty capture means the document passed.
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                XmlSchemeValidator.Instance.Validate(new InvoiceXmlAutoCreator().Create(invoice));
            }
            finally
            {
                Console.SetOut(oldOut);
            }

            Assert.Equal("", output.ToString());
        }
    }
}
