/*
 * Tests the pieces EXPORT builds on without running Main: InvoiceConverterFina's code-list
 * lookups, the business rules applied to a converted sample invoice, and how InvoiceXmlAutoCreator
 * formats values in UBL XML. Each rule test turns the sample file into an SInvoice and breaks one
 * field. It then converts the result to the UBL model with GetInvoice and searches
 * BussinessRulesValidator's messages for the rule code. Each writer test builds a small Invoice
 * model by hand and reads single elements back through the UBL namespaces. xUnit creates a new
 * instance for each test, so the constructor gives every test hr-HR culture and freshly reset
 * AppInParameters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Milenex.Invoices.Exports;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Validators;
using ObreLin.Converters;
using ObreLin.Models;
using Xunit;

namespace ObreLin.Tests
{
    /// <summary>
    /// What EXPORT rests on: code-list lookups, business rules, the XML writer's formats.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Namespace URIs of the UBL 2.1 basic, aggregate and extension components; element lookups
        /// in the written XML only find elements in these exact namespaces.
        /// </summary>
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private static readonly XNamespace Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";

        public RulesTests()
        {
            TestEnv.SetCulture();
            // AppInParameters is used statically, so it is reset here to keep parameters set by
            // one test from reaching the next.
            AppInParameters.Reset();
        }

        /// <summary>Opens the converter's protected code-list lookups.</summary>
        private class Lookups : InvoiceConverterFina
        {
            /// <summary>
            /// Routes a list name to the matching protected lookup; any name other than Currency,
            /// Country or Unit, such as "Tax", goes to GetTaxCategory.
            /// </summary>
            public Enum Find(string pList, string pCode)
            {
                switch (pList)
                {
                    case "Currency": return GetCurrency(pCode);
                    case "Country": return GetCountry(pCode);
                    case "Unit": return GetUnit(pCode);
                    default: return GetTaxCategory(pCode);
                }
            }
        }

        /// <summary>
        /// Each row gives a code and the enum value expected back; codes outside a list (XYZ, XX,
        /// KOM) and a null tax code must yield that list's None value.
        /// </summary>
        [Theory]
        [InlineData("Currency", "EUR", CurrencyDataType.EUR)]
        [InlineData("Currency", "XYZ", CurrencyDataType.None)]
        [InlineData("Country", "HR", CountryDataType.Croatia)]
        [InlineData("Country", "XX", CountryDataType.None)]
        [InlineData("Unit", "H87", UnitDataType.Piece)]
        [InlineData("Unit", "KOM", UnitDataType.None)]
        [InlineData("Tax", "S", TaxCategoryDataType.StandardRate)]
        [InlineData("Tax", "AE", TaxCategoryDataType.TransferredVAT)]
        [InlineData("Tax", null, TaxCategoryDataType.None)]
        public void CodeListLookup_FindsTheUblValueOrNone(string pList, string pCode, object pExpected)
        {
            // pExpected is typed object because attribute arguments hold boxed enums, so
            // Assert.Equal passes only when both the enum type and the value match.
            Assert.Equal(pExpected, new Lookups().Find(pList, pCode));
        }

        private static SInvoice SampleSInvoice()
        {
            return new InvoiceConverterFina().GetSInvoice(XDocument.Load(TestEnv.SampleInvoice));
        }

        /// <summary>
        /// Runs the rules on the UBL model made from pSInvoice and returns the ValidateMessages
        /// list of the shared Instance, read straight after Validate.
        /// </summary>
        private static List<string> Validate(SInvoice pSInvoice)
        {
            BussinessRulesValidator.Instance.Validate(new InvoiceConverterFina().GetInvoice(pSInvoice));
            return BussinessRulesValidator.Instance.ValidateMessages;
        }

        [Fact]
        public void BusinessRules_SampleInvoicePasses()
        {
            // The unmodified sample must give no rule messages, so each broken case below can be
            // traced back to its single change.
            Assert.Empty(Validate(SampleSInvoice()));
        }

        [Theory]
        [InlineData("Currency", "[BR05]")]
        [InlineData("Unit", "[BR23]")]
        [InlineData("Lines", "[BR16]")]
        [InlineData("VatPrefix", "[BRCO09]")]
        [InlineData("LineSum", "[BRCO10]")]
        [InlineData("Payable", "[BRCO16]")]
        [InlineData("TaxAmount", "[BRCO17]")]
        [InlineData("TransferredVAT", "[CST04]")]
        [InlineData("Profile", "[CST05]")]
        [InlineData("IssueDate", "[BR03]")]
        public void BusinessRules_BrokenInvoice_ReportsTheRule(string pBreak, string pRule)
        {
            // Each case changes one thing in a fresh sample: an unknown currency or unit code, no
            // lines, a seller VAT id without a country prefix, a line amount that no longer adds
            // up, a wrong payable or tax amount, transferred VAT without a buyer VAT id, or an
            // unknown profile.
            SInvoice inv = SampleSInvoice();
            switch (pBreak)
            {
                case "Currency": inv.Currency = "XYZ"; break;
                case "Unit": inv.Items[0].Unit = "KOM"; break;
                case "Lines": inv.Items = null; break;
                case "VatPrefix": inv.Seller.PdvId = "12345678903"; break;
                case "LineSum": inv.Items[1].Amount = 99; break;
                case "Payable": inv.FinalAmount = 1; break;
                case "TaxAmount": inv.Taxes[0].TaxAmount = 30; break;
                case "TransferredVAT": inv.TaxType = "AE"; inv.Customer.PdvId = null; break;
                case "Profile": inv.ProfileID = "P99"; break;
                // The date is broken in the source XML and converted again, so the impossible
                // month 13 goes through GetSInvoice's own reading of the date.
                case "IssueDate":
                    XDocument input = XDocument.Load(TestEnv.SampleInvoice);
                    input.Root.Element("IssueDate").Value = "31.13.2024.";
                    inv = new InvoiceConverterFina().GetSInvoice(input);
                    break;
            }

            // Other messages may also be present; the test only needs one that starts with the
            // bracketed rule code.
            Assert.Contains(Validate(inv), m => m.StartsWith(pRule));
        }

        [Fact]
        public void XmlWriter_FormatsDatesTimesAndAmounts()
        {
            Invoice invoice = new Invoice
            {
                IssueDate = new DateTime(2024, 5, 14, 18, 7, 30),
                IssueTime = new DateTime(2024, 5, 14, 18, 7, 30),
                Deliveries = new List<DeliveryType> { new DeliveryType { ActualDeliveryTime = new DateTime(2024, 5, 14, 18, 7, 0) } },
                LegalMonetaryTotal = new MonetaryTotalType { PayableAmount = new AmountDataType(1234.5, CurrencyDataType.EUR), PrepaidAmount = new AmountDataType(null, CurrencyDataType.EUR) },
                AllowanceCharges = new List<AllowanceChargeType> { new AllowanceChargeType { ChargeIndicator = false, MultiplierFactorNumeric = 0.5 } }
            };

            // The thread runs in hr-HR, whose decimal separator is a comma, so the dotted amounts
            // asserted below show that the writer does not follow the current culture.
            XElement root = new InvoiceXmlAutoCreator().Create(invoice).Root;

            // IssueDate and IssueTime come from the same DateTime, yet one keeps only the date and
            // the other only the time; ActualDeliveryTime keeps its zero seconds.
            Assert.Equal("2024-05-14", root.Element(Cbc + "IssueDate").Value);
            Assert.Equal("18:07:30", root.Element(Cbc + "IssueTime").Value);
            Assert.Equal("18:07:00", root.Element(Cac + "Delivery").Element(Cbc + "ActualDeliveryTime").Value);
            // Amounts get two decimals, so 1234.5 becomes 1234.50, while MultiplierFactorNumeric
            // keeps its plain form 0.5; the bool is written in lower case.
            Assert.Equal("1234.50", root.Element(Cac + "LegalMonetaryTotal").Element(Cbc + "PayableAmount").Value);
            Assert.Equal("false", root.Element(Cac + "AllowanceCharge").Element(Cbc + "ChargeIndicator").Value);
            Assert.Equal("0.5", root.Element(Cac + "AllowanceCharge").Element(Cbc + "MultiplierFactorNumeric").Value);
        }

        [Fact]
        public void XmlWriter_WritesEnumsAsCodesNumbersOrAttributes()
        {
            // Each enum is written in a different form: InvoiceTypeCode and PaymentMeansCode as
            // numeric codes, currencies as three-letter text, the unit as the quantity's unitCode
            // attribute, and the tax category as its letter code.
            Invoice invoice = new Invoice
            {
                UBLExtensions = new List<UBLExtensionType> { new UBLExtensionType { ID = new IdentifierDataType("x1") } },
                InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice, "UN/ECE 1001", "6"),
                DocumentCurrencyCode = new CodeDataType(CurrencyDataType.HRK),
                PaymentMeans = new List<PaymentMeansType> { new PaymentMeansType { PaymentMeansCode = new CodeDataType(PaymentMeansCodeDataType.CreditTransfer), PayeeFinancialAccount = new FinancialAccountType { CurrencyCode = CurrencyDataType.EUR } } },
                InvoiceLines = new List<InvoiceLineType> { new InvoiceLineType { InvoicedQuantity = new QuantityDataType(2, UnitDataType.Piece), Item = new ItemType { ClassifiedTaxCategories = new List<TaxCategoryType> { new TaxCategoryType { ID = new CodeDataType(TaxCategoryDataType.TransferredVAT) } } } } }
            };

            XElement root = new InvoiceXmlAutoCreator().Create(invoice).Root;

            // The extension's ID is a cbc element nested inside ext elements, so two namespaces
            // mix on one path.
            Assert.Equal("x1", root.Element(Ext + "UBLExtensions").Element(Ext + "UBLExtension").Element(Cbc + "ID").Value);
            XElement typeCode = root.Element(Cbc + "InvoiceTypeCode");
            Assert.Equal("380", typeCode.Value);
            // The list name given to CodeDataType becomes the listID attribute beside the numeric
            // code.
            Assert.Equal("UN/ECE 1001", typeCode.Attribute("listID").Value);
            Assert.Equal("HRK", root.Element(Cbc + "DocumentCurrencyCode").Value);
            XElement means = root.Element(Cac + "PaymentMeans");
            Assert.Equal("30", means.Element(Cbc + "PaymentMeansCode").Value);
            Assert.Equal("EUR", means.Element(Cac + "PayeeFinancialAccount").Element(Cbc + "CurrencyCode").Value);
            XElement line = root.Element(Cac + "InvoiceLine");
            Assert.Equal("H87", line.Element(Cbc + "InvoicedQuantity").Attribute("unitCode").Value);
            Assert.Equal("AE", line.Element(Cac + "Item").Element(Cac + "ClassifiedTaxCategory").Element(Cbc + "ID").Value);
        }
    }
}
