/*
 * Reads a flat invoice XML document into an SInvoice model and offers protected helpers that turn
 * that model's strings into UBL data types. GetSInvoice reads header fields, the Seller and
 * Customer blocks and the MonetaryTotal amounts by fixed element names. It then fills the
 * discount, tax, item and attachment lists only when their container elements have children.
 * Attachment paths depend on AppInParameters.AttachmentDirectoryPath, which is read at parse time.
 * GetInvoice returns null here and is virtual, so building an IInvoice from the parsed SInvoice is
 * left to an override in a derived class.
 */
using ObreLin.Models;
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.UBL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Milenex.Invoices.Utilities;
using System.IO;

namespace ObreLin.Converters
{
    /// <summary>
    /// Abstract base for converters: parsing the source XML is shared here, while the UBL mapping
    /// comes from an override of GetInvoice in a derived class.
    /// </summary>
    public abstract class InvoiceConverterBase
    {

        #region Public Methods

        /// <summary>
        /// Returns null when the document or its root is missing; otherwise always returns an
        /// SInvoice, even if no expected element is present.
        /// </summary>
        public SInvoice GetSInvoice(XDocument pXmlDocument)
        {
            if (pXmlDocument == null || pXmlDocument.Root == null)
                return null;

            var xRoot = pXmlDocument.Root;
            // Every lookup uses null-conditional access, so an absent element leaves its property
            // null instead of throwing, and the converters are never called. Seller and Customer
            // are always created, possibly with all fields null. IssueDateTime joins IssueDate and
            // IssueTime with a space, so values "D" and "T" give "D T"; without IssueTime the
            // string ends in a trailing space. DeliveryDate and TaxPointDate get " 00:00:00"
            // appended so a date-only value means midnight. TaxPointDate is also skipped when its
            // text is empty; DueDate is converted as given.
            var sInvoice = new SInvoice
            {
                Attachment = xRoot.Element("Attachment")?.Value,
                Id = xRoot.Element("ID")?.Value,
                IssueDateTime = xRoot.Element("IssueDate")?.Value != null ? (xRoot.Element("IssueDate")?.Value + " " + xRoot.Element("IssueTime")?.Value).ToDateTime() : null,
                DueDate = xRoot.Element("DueDate")?.Value != null ? xRoot.Element("DueDate").Value.ToDateTime() : null,
                DeliveryDate = xRoot.Element("DeliveryDate")?.Value != null ? (xRoot.Element("DeliveryDate")?.Value + " 00:00:00").ToDateTime() : null,
                TaxPointDate = xRoot.Element("TaxPointDate")?.Value != null && !xRoot.Element("TaxPointDate").Value.IsEmpty() ? (xRoot.Element("TaxPointDate")?.Value + " 00:00:00").ToDateTime() : null,
                Currency = xRoot.Element("Currency")?.Value,
                OperatorCode = xRoot.Element("OperatorCode")?.Value,
                ResponsibleUser = xRoot.Element("ResponsibleUser")?.Value,
                PaymentType = xRoot.Element("PaymentType")?.Value,
                TaxType = xRoot.Element("TaxType")?.Value,
                TaxExemptionReason = xRoot.Element("TaxExemptionReason")?.Value,
                PaymentModel = xRoot.Element("PaymentModel")?.Value,
                PaymentReferenceNumber = xRoot.Element("PaymentReferenceNumber")?.Value,
                PaymentInstructionNote = xRoot.Element("PaymentInstruction")?.Value,
                OrderReference = xRoot.Element("OrderReference")?.Value,
                ContractReference = xRoot.Element("ContractReference")?.Value,
                ProjectReference = xRoot.Element("ProjectReference")?.Value,
                SalesOrderReference = xRoot.Element("SalesOrderReference")?.Value,
                ReceiptReference = xRoot.Element("ReceiptReference")?.Value,
                DespatchReference = xRoot.Element("DespatchReference")?.Value,
                OriginatorReference = xRoot.Element("OriginatorReference")?.Value,
                BuyerReference = xRoot.Element("BuyerReference")?.Value,
                BillingReference = xRoot.Element("BillingReference")?.Value,
                AccountingCost = xRoot.Element("AccountingCost")?.Value,
                ProfileID = xRoot.Element("ProfileID")?.Value,
                Note = xRoot.Element("Note")?.Value,
                PaymentTermsNote = xRoot.Element("PaymentTermsNote")?.Value,
                Seller = new SCustomer
                {
                    FormalName = xRoot.Element("Seller")?.Element("FormalName")?.Value,
                    Name = xRoot.Element("Seller")?.Element("Name")?.Value,
                    BussinessUnit = xRoot.Element("Seller")?.Element("BussinessUnit")?.Value,
                    AddressStreet = xRoot.Element("Seller")?.Element("Address")?.Element("Street")?.Value,
                    AddressPostalCode = xRoot.Element("Seller")?.Element("Address")?.Element("PostalCode")?.Value,
                    AddressCity = xRoot.Element("Seller")?.Element("Address")?.Element("City")?.Value,
                    AddressCountry = xRoot.Element("Seller")?.Element("Address")?.Element("Country")?.Value,
                    Oib = xRoot.Element("Seller")?.Element("OIB")?.Value,
                    IDPoslJedinice = xRoot.Element("Seller")?.Element("IDPoslJedinice")?.Value,
                    MatBr = xRoot.Element("Seller")?.Element("MatBr")?.Value,
                    PdvId = xRoot.Element("Seller")?.Element("PdvId")?.Value,
                    IBAN = xRoot.Element("Seller")?.Element("IBAN")?.Value,
                    LegalNotes = xRoot.Element("Seller")?.Element("LegalNote")?.Value,
                    ContactName = xRoot.Element("Seller")?.Element("ContactName")?.Value,
                    Email = xRoot.Element("Seller")?.Element("Email")?.Value,
                    Phone = xRoot.Element("Seller")?.Element("Phone")?.Value
                },
                Customer = new SCustomer
                {
                    FormalName = xRoot.Element("Customer")?.Element("FormalName")?.Value,
                    Name = xRoot.Element("Customer")?.Element("Name")?.Value,
                    BussinessUnit = xRoot.Element("Customer")?.Element("BussinessUnit")?.Value,
                    AddressStreet = xRoot.Element("Customer")?.Element("Address")?.Element("Street")?.Value,
                    AddressPostalCode = xRoot.Element("Customer")?.Element("Address")?.Element("PostalCode")?.Value,
                    AddressCity = xRoot.Element("Customer")?.Element("Address")?.Element("City")?.Value,
                    AddressCountry = xRoot.Element("Customer")?.Element("Address")?.Element("Country")?.Value,
                    Oib = xRoot.Element("Customer")?.Element("OIB")?.Value,
                    IDPoslJedinice = xRoot.Element("Customer")?.Element("IDPoslJedinice")?.Value,
                    MatBr = xRoot.Element("Customer")?.Element("MatBr")?.Value,
                    PdvId = xRoot.Element("Customer")?.Element("PdvId")?.Value,
                    IBAN = xRoot.Element("Customer")?.Element("IBAN")?.Value,
                    LegalNotes = xRoot.Element("Customer")?.Element("LegalNote")?.Value,
                    ContactName = xRoot.Element("Customer")?.Element("ContactName")?.Value,
                    Email = xRoot.Element("Customer")?.Element("Email")?.Value,
                    Phone = xRoot.Element("Customer")?.Element("Phone")?.Value
                },
                AmountBeforeDiscount = xRoot.Element("MonetaryTotal")?.Element("AmountBeforeDiscount")?.Value.ToDbl2(),
                DiscountAmount = xRoot.Element("MonetaryTotal")?.Element("DiscountAmount")?.Value.ToDbl2(),
                AmountBeforeTax = xRoot.Element("MonetaryTotal")?.Element("AmountBeforeTax")?.Value.ToDbl2(),
                TaxAmount = xRoot.Element("MonetaryTotal")?.Element("TaxAmount")?.Value.ToDbl2(),
                Amount = xRoot.Element("MonetaryTotal")?.Element("Amount")?.Value.ToDbl2(),
                PaidAmount = xRoot.Element("MonetaryTotal")?.Element("PaidAmount")?.Value.ToDbl2(),
                FinalAmount = xRoot.Element("MonetaryTotal")?.Element("FinalAmount")?.Value.ToDbl2()
            };

            // The list is assigned only when the container has child elements; otherwise Discounts
            // keeps whatever value SInvoice gives it by default.
            if (xRoot.Element("Discounts") != null && xRoot.Element("Discounts").HasElements)
            {
                var list = new List<SDiscount>();
                // Every child is read as a discount whatever its element name; only the named
                // sub-elements matter.
                foreach (var element in xRoot.Element("Discounts").Elements())
                {
                    // Each field is null when its sub-element is missing, so partial entries are
                    // kept rather than dropped.
                    list.Add(new SDiscount
                    {
                        BaseAmount = element.Element("BaseAmount") != null ? element.Element("BaseAmount").Value.ToDbl2() : null,
                        Discount = element.Element("Discount") != null ? element.Element("Discount").Value.ToDbl2() : null,
                        DiscountAmount = element.Element("DiscountAmount") != null ? element.Element("DiscountAmount").Value.ToDbl2() : null,
                        DiscountReason = element.Element("DiscountReason") != null ? element.Element("DiscountReason").Value.ToStr() : null,
                        Tax = element.Element("Tax") != null ? element.Element("Tax").Value.ToDbl2() : null
                    });
                }

                sInvoice.Discounts = list;
            }

            // Same rule as discounts: the Taxes list is set only when the container has children.
            if (xRoot.Element("Taxes") != null && xRoot.Element("Taxes").HasElements)
            {
                var list = new List<STax>();
                foreach (var element in xRoot.Element("Taxes").Elements())
                {
                    // One STax per child, with base, rate and amount each converted independently
                    // and null when absent.
                    list.Add(new STax
                    {
                        BaseAmount = element.Element("BaseAmount") != null ? element.Element("BaseAmount").Value.ToDbl2() : null,
                        Tax = element.Element("Tax") != null ? element.Element("Tax").Value.ToDbl2() : null,
                        TaxAmount = element.Element("TaxAmount") != null ? element.Element("TaxAmount").Value.ToDbl2() : null
                    });
                }

                sInvoice.Taxes = list;
            }


            // Items follow the same pattern; child element names are not checked.
            if (xRoot.Element("Items") != null && xRoot.Element("Items").HasElements)
            {
                var list = new List<SItem>();
                foreach (var element in xRoot.Element("Items").Elements())
                {
                    // ID, Name and Unit stay as raw strings, while the numeric fields go through
                    // ToDbl2 only when present.
                    list.Add(new SItem
                    {
                        Id = element.Element("ID")?.Value,
                        Name = element.Element("Name")?.Value,
                        Quantity = element.Element("Quantity") != null ? element.Element("Quantity").Value.ToDbl2() : null,
                        Unit = element.Element("Unit")?.Value,
                        Price = element.Element("Price") != null ? element.Element("Price").Value.ToDbl2() : null,
                        Discount = element.Element("Discount") != null ? element.Element("Discount").Value.ToDbl2() : null,
                        DiscountPrice = element.Element("DiscountPrice") != null ? element.Element("DiscountPrice").Value.ToDbl2() : null,
                        Tax = element.Element("Tax") != null ? element.Element("Tax").Value.ToDbl2() : null,
                        Amount = element.Element("Amount") != null ? element.Element("Amount").Value.ToDbl2() : null
                    });
                }

                sInvoice.Items = list;
            }

            // Attachments use the same container rule; the path handling depends on the global
            // attachment directory setting.
            if (xRoot.Element("Attachments") != null && xRoot.Element("Attachments").HasElements)
            {
                var list = new List<SAttachment>();
                foreach (var element in xRoot.Element("Attachments").Elements())
                {
                    // With no attachment directory configured the raw Path text is kept as-is.
                    // With one configured the path is resolved against that directory, and Path
                    // becomes null if it points outside it.
                    list.Add(new SAttachment
                    {
                        Name = element.Element("Name") != null ? element.Element("Name").Value.ToStr() : null,
                        Path = element.Element("Path") != null
                            ? AppInParameters.AttachmentDirectoryPath.IsEmpty() ? element.Element("Path").Value.ToStr() : GetAttachmentPathInDirectory(AppInParameters.AttachmentDirectoryPath, element.Element("Path").Value.ToStr())
                            : null
                    });
                }

                sInvoice.Attachments = list;
            }

            return sInvoice;
        }

        /// <summary>
        /// The base implementation returns null; derived converters override it to map the parsed
        /// SInvoice to an IInvoice.
        /// </summary>
        public virtual IInvoice GetInvoice(SInvoice pSInvoice)
        {
            return null;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns the combined path only when it resolves inside pDirectoryPath, else null. For
        /// example, directory "att" with relative path "..\x.pdf" resolves to a file beside "att",
        /// not in it, so the result is null. A rooted pRelativePath replaces the directory in
        /// Path.Combine and is then accepted only if it lies under the base.
        /// </summary>
        private static string GetAttachmentPathInDirectory(string pDirectoryPath, string pRelativePath)
        {
            var combinedPath = Path.Combine(pDirectoryPath, pRelativePath);
            var basePath = Path.GetFullPath(pDirectoryPath);
            // The trailing separator stops a sibling such as "attx" from passing the prefix test
            // for base "att"; without it "att\" would not be required.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;

            var fullPath = Path.GetFullPath(combinedPath);
            // The comparison ignores case, and the unnormalized combined path is returned, not the
            // full path used for the check.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? combinedPath : null;
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// Finds the enum field whose UBLValueAttribute value equals the input and parses that
        /// field name back into the enum. When nothing matches, FirstOrDefault yields null,
        /// Enum.Parse throws, and the catch returns None. The ignoreCase flag applies only to
        /// parsing the field name, not to matching the attribute value.
        /// </summary>
        protected CurrencyDataType GetCurrency(string pSCurrency)
        {
            try
            {
                return (CurrencyDataType) Enum.Parse(typeof(CurrencyDataType),
                    typeof(CurrencyDataType).GetFields().Where(f => f.GetAttributes<UBLValueAttribute>(false).Any(a => a.Value.Equals(pSCurrency))).Select(a => a.Name).FirstOrDefault(), true);
            }
            catch (Exception)
            {
                return CurrencyDataType.None;
            }
        }

        /// <summary>
        /// Same attribute lookup as GetCurrency, applied to CountryDataType; no match gives
        /// CountryDataType.None.
        /// </summary>
        protected CountryDataType GetCountry(string pSCountry)
        {
            try
            {
                return (CountryDataType) Enum.Parse(typeof(CountryDataType),
                    typeof(CountryDataType).GetFields().Where(f => f.GetAttributes<UBLValueAttribute>(false).Any(a => a.Value.Equals(pSCountry))).Select(a => a.Name).FirstOrDefault(), true);
            }
            catch (Exception)
            {
                return CountryDataType.None;
            }
        }

        /// <summary>
        /// Same attribute lookup for units; an unmatched unit code gives UnitDataType.None.
        /// </summary>
        protected UnitDataType GetUnit(string pSUnit)
        {
            try
            {
                return (UnitDataType)Enum.Parse(typeof(UnitDataType),
                    typeof(UnitDataType).GetFields().Where(f => f.GetAttributes<UBLValueAttribute>(false).Any(a => a.Value.Equals(pSUnit))).Select(a => a.Name).FirstOrDefault(), true);
            }
            catch (Exception)
            {
                return UnitDataType.None;
            }
        }

        /// <summary>
        /// Same attribute lookup for tax categories, keyed by the source TaxType string; no match
        /// gives None.
        /// </summary>
        protected TaxCategoryDataType GetTaxCategory(string pTaxType)
        {
            try
            {
                return (TaxCategoryDataType)Enum.Parse(typeof(TaxCategoryDataType),
                    typeof(TaxCategoryDataType).GetFields().Where(f => f.GetAttributes<UBLValueAttribute>(false).Any(a => a.Value.Equals(pTaxType))).Select(a => a.Name).FirstOrDefault(), true);
            }
            catch (Exception)
            {
                return TaxCategoryDataType.None;
            }
        }

        /// <summary>
        /// Maps one-letter source payment codes to UBL payment means: "T" and "O" both map to
        /// CreditTransfer. Any other value, including null (a switch on a null string takes the
        /// default branch), becomes PaymentToBankAccount.
        /// </summary>
        protected PaymentMeansCodeDataType GetPaymentMeansCode(string pPaymentMeansCode)
        {
            try
            {
                switch (pPaymentMeansCode)
                    {
                        case "G":
                            return PaymentMeansCodeDataType.InCash;
                        case "K":
                            return PaymentMeansCodeDataType.BankCard;
                        case "C":
                            return PaymentMeansCodeDataType.Cheque;
                        case "T":
                            return PaymentMeansCodeDataType.CreditTransfer;
                        case "O":
                            return PaymentMeansCodeDataType.CreditTransfer;
                        default:
                            return PaymentMeansCodeDataType.PaymentToBankAccount;
                    }

            }
            catch (Exception)
            {
                return PaymentMeansCodeDataType.None;
            }
        }

        /// <summary>
        /// Returns the file contents as Base64, or null for an empty path, a missing file or a
        /// zero-length file. For example, a 3-byte file yields a 4-character string.
        /// </summary>
        protected string GetAttachmentBinaryObject(string pFilePath)
        {
            if (pFilePath.IsEmpty())
                return null;

            if (!File.Exists(pFilePath))
                return null;

            var bytesArray = File.ReadAllBytes(pFilePath);
            if (bytesArray == null || bytesArray.Length == 0)
                return null;

            return Convert.ToBase64String(bytesArray);
        }

        /// <summary>
        /// Null for an empty note; otherwise a single payment-terms entry holding the note as its
        /// only text.
        /// </summary>
        protected List<PaymentTermsType> GetPaymentTerms(string pNote)
        {
            if (pNote.IsEmpty())
                return null;

            return new List<PaymentTermsType>
            {
               new PaymentTermsType
               {
                   Notes = new List<string>
                   {
                       pNote
                   }
               }
            };
        }

        /// <summary>
        /// Returns null only when both references are empty; otherwise each ID is set only for a
        /// non-empty input, so one side may be null.
        /// </summary>
        protected OrderReferenceType GetOrderReference(string pOrderReference, string pSalesOrderReference)
        {
            if (pOrderReference.IsEmpty() && pSalesOrderReference.IsEmpty())
                return null;

            return new OrderReferenceType
            {
                ID = pOrderReference.IsEmpty() ? null : new IdentifierDataType(pOrderReference),
                SalesOrderID = pSalesOrderReference.IsEmpty() ? null : new IdentifierDataType(pSalesOrderReference)
            };
        }

        /// <summary>
        /// Null for an empty reference, else a one-element list whose entry carries the reference
        /// as its ID.
        /// </summary>
        protected List<ProjectReferenceType> GetProjectReferences(string pProjectReference)
        {
            if (pProjectReference.IsEmpty())
                return null;

            return new List<ProjectReferenceType>
            {
                new ProjectReferenceType
                {
                    ID = new IdentifierDataType(pProjectReference)
                }
            };
        }

        /// <summary>
        /// Same shape as the project reference: one DocumentReferenceType with the given ID, or
        /// null when empty.
        /// </summary>
        protected List<DocumentReferenceType> GetDocumentReferences(string pDocumentReference)
        {
            if (pDocumentReference.IsEmpty())
                return null;

            return new List<DocumentReferenceType>
            {
                new DocumentReferenceType
                {
                    ID = new IdentifierDataType(pDocumentReference)
                }
            };
        }

        /// <summary>
        /// Null for an empty reference; otherwise one billing reference entry.
        /// </summary>
        protected List<BillingReferenceType> GetBillingReferences(string pBillingReference)
        {
            if (pBillingReference.IsEmpty())
                return null;

            return new List<BillingReferenceType>
            {
                new BillingReferenceType
                {
                    // The billing reference points at a prior invoice, so the ID sits in a nested
                    // InvoiceDocumentReference instead of directly on BillingReferenceType.
                    InvoiceDocumentReference = new DocumentReferenceType
                    {
                        ID = new IdentifierDataType(pBillingReference)
                    }
                }
            };
        }

        #endregion Protected Methods

    }
}
