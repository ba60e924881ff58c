/*
 * Builds a UBL Invoice object from an SInvoice source record. GetInvoice resolves the currency,
 * the tax category and the issuer country once. It then passes them to the party, allowance, tax
 * and line builders, so every tax category in the document uses the same category code, exemption
 * reason and country. The customization identifier is looked up in
 * InvoiceConstants.CustomizationID by the static AppInParameters.Mediator setting, so the output
 * depends on that setting at the time of the call. Most optional source fields become null or
 * absent UBL elements rather than empty ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Utilities;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Converters
{
    /// <summary>
    /// Declares no fields, so each GetInvoice call builds a fresh object graph and nothing carries
    /// over between invoices.
    /// </summary>
    public class InvoiceConverterFina : InvoiceConverterBase
    {
        /// <summary>
        /// Assembles the whole Invoice in one object initializer. The three values resolved first
        /// are shared by GetSeller, GetAllowances, GetTaxes and GetItems, so changing how one of
        /// them is derived affects every section that receives it.
        /// </summary>
        public override IInvoice GetInvoice(SInvoice pSInvoice)
        {
            var currency = GetCurrency(pSInvoice.Currency);
            var taxCategory = GetTaxCategory(pSInvoice.TaxType);
            // Uses Croatia when there is no Seller or its AddressCountry is empty. Otherwise it
            // maps the seller's country text through GetCountry. The result feeds both the seller
            // address and every tax category.
            var issuerCountry = pSInvoice.Seller != null && !pSInvoice.Seller.AddressCountry.IsEmpty() ? GetCountry(pSInvoice.Seller.AddressCountry) : CountryDataType.Croatia;

            // ProfileID falls back to "P1" when the source value is empty. TaxPointDate falls back
            // to DeliveryDate when TaxPointDate is null. PaymentMeans always holds exactly one
            // entry. LegalMonetaryTotal copies the source totals without recomputing them.
            return new Invoice
            {
                CustomizationId = new IdentifierDataType(InvoiceConstants.CustomizationID[AppInParameters.Mediator]),
                ProfileID = new IdentifierDataType(pSInvoice.ProfileID.IsEmpty() ? "P1" : pSInvoice.ProfileID),
                ID = new IdentifierDataType(pSInvoice.Id),
                IssueDate = pSInvoice.IssueDateTime,
                TaxPointDate = pSInvoice.TaxPointDate != null ? pSInvoice.TaxPointDate : pSInvoice.DeliveryDate,
                DueDate = pSInvoice.DueDate,
                InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice),
                Notes = GetNotes(pSInvoice),
                DocumentCurrencyCode = new CodeDataType(currency),
                AdditionalDocumentReferences = GetDocumentReferences(pSInvoice.Id, pSInvoice.Attachment, pSInvoice.Attachments),
                AccountingSupplierParty = GetSeller(pSInvoice.Seller, issuerCountry),
                AccountingCustomerParty = GetCustomer(pSInvoice.Customer),
                Deliveries = GetDeliveries(pSInvoice.DeliveryDate),
                AccountingCost = pSInvoice.AccountingCost,
                PaymentTerms = GetPaymentTerms(pSInvoice.PaymentTermsNote),
                BuyerReference = pSInvoice.BuyerReference,
                OrderReference = GetOrderReference(pSInvoice.OrderReference, pSInvoice.SalesOrderReference),
                ContractDocumentReferences = GetDocumentReferences(pSInvoice.ContractReference),
                ProjectReferences = GetProjectReferences(pSInvoice.ProjectReference),
                ReceiptDocumentReferences = GetDocumentReferences(pSInvoice.ReceiptReference),
                DespatchDocumentReferences = GetDocumentReferences(pSInvoice.DespatchReference),
                OriginatorDocumentReferences = GetDocumentReferences(pSInvoice.OriginatorReference),
                BillingReferences = GetBillingReferences(pSInvoice.BillingReference),
                PaymentMeans = new List<PaymentMeansType>
                {
                     GetPaymentMeans(pSInvoice.PaymentType,  pSInvoice.PaymentModel, pSInvoice.PaymentReferenceNumber, pSInvoice.PaymentInstructionNote, pSInvoice.Seller.IBAN, currency, pSInvoice.DueDate)
                },
                AllowanceCharges = GetAllowances(pSInvoice.Discounts, currency, taxCategory, pSInvoice.TaxExemptionReason, issuerCountry),
                TaxTotals = GetTaxes(pSInvoice.Taxes, currency, taxCategory, pSInvoice.TaxExemptionReason, issuerCountry),
                LegalMonetaryTotal = GetMonetaryTotal(pSInvoice.AmountBeforeDiscount, pSInvoice.DiscountAmount, pSInvoice.AmountBeforeTax, pSInvoice.Amount, pSInvoice.PaidAmount, pSInvoice.FinalAmount, currency),
                InvoiceLines = GetItems(pSInvoice.Items, currency, taxCategory, pSInvoice.TaxExemptionReason, issuerCountry)
            };
        }

        /// <summary>
        /// Wraps a delivery date as a period with only StartDate set. A null date gives a null
        /// period rather than an empty one.
        /// </summary>
        private PeriodType GetInvoicePeriod(DateTime? pDeliveryDate)
        {
            if(pDeliveryDate == null) return null;

            return new PeriodType
            {
                StartDate = pDeliveryDate
            };
        }

        /// <summary>
        /// Fills each part of the payment means only when its source value is non-empty. An
        /// instance with every input empty is still returned, with no properties set.
        /// </summary>
        private PaymentMeansType GetPaymentMeans(string pPaymentType, string pPaymentModel, string pPaymentReferenceNumber, string pPaymentInstructionNote, string pIBAN, CurrencyDataType pCurrency, DateTime? pDueDate = null)
        {
            var result = new PaymentMeansType();

            if (!pPaymentType.IsEmpty())
            {
                result.PaymentMeansCode = new CodeDataType(GetPaymentMeansCode(pPaymentType));
            }

            if (!pPaymentModel.IsEmpty())
            {
                // Joins the model and reference number with one space. Model M1 with reference 42
                // gives "M1 42", and M1 with an empty reference gives just "M1". A reference
                // without a model is dropped entirely.
                result.PaymentID = new List<IdentifierDataType>
                {
                    new IdentifierDataType(pPaymentModel + (pPaymentReferenceNumber.IsEmpty() ? "" : " " + pPaymentReferenceNumber))
                };
            }

            if (!pPaymentInstructionNote.IsEmpty())
            {
                result.InstructionNotes = new List<string>
                {
                    pPaymentInstructionNote
                };
            }

            // The payee account is added only when an IBAN is present, and the IBAN goes in as
            // given, without any formatting check.
            if (!pIBAN.IsEmpty())
            {
                result.PayeeFinancialAccount = new FinancialAccountType
                {
                    ID = new IdentifierDataType(pIBAN)
                };
            }

            return result;
        }

        /// <summary>
        /// Returns null, not an empty list, when there is no delivery date, so the Deliveries
        /// element is left out.
        /// </summary>
        private List<DeliveryType> GetDeliveries(DateTime? pDeliveryDate)
        {
            if (pDeliveryDate == null) return null;

            List<DeliveryType> deliveries = new List<DeliveryType>();

            // The time is kept only when the value has a time-of-day component. A value at exactly
            // midnight has zero ticks and gets no ActualDeliveryTime, while one at 14:30 gets both
            // the date and the time.
            deliveries.Add(new DeliveryType
            {
                ActualDeliveryDate = pDeliveryDate,
                ActualDeliveryTime = pDeliveryDate.Value.TimeOfDay.Ticks > 0 ? pDeliveryDate : null
            });

            return deliveries;
        }

        /// <summary>
        /// Collects free-text notes in a fixed order: operator code, issue time, responsible user,
        /// then the plain note. Empty fields are skipped, so the list can come back empty but never
        /// null.
        /// </summary>
        private List<string> GetNotes(SInvoice pSInvoice)
        {
            List<string> result = new List<string>();

            if (!pSInvoice.OperatorCode.IsEmpty())
            {
                result.Add("Oznaka operatera: " + pSInvoice.OperatorCode);
            }

            // Writes only the time of day, in 24-hour form such as 09:05:00. The date itself
            // travels separately in IssueDate.
            if (pSInvoice.IssueDateTime != null)
            {
                result.Add("Vrijeme izdavanja: " + pSInvoice.IssueDateTime.Value.ToString("HH:mm:ss"));
            }

            if (!pSInvoice.ResponsibleUser.IsEmpty())
            {
                result.Add("Odgovorna osoba: " + pSInvoice.ResponsibleUser);
            }

            if (!pSInvoice.Note.IsEmpty())
            {
                result.Add(pSInvoice.Note);
            }

            return result;
        }

        /// <summary>
        /// Builds the buyer party. The endpoint, legal entity and party identification all come
        /// from Oib. Tax scheme, contact and trade name are attached afterwards, and only when
        /// their source fields have values.
        /// </summary>
        private CustomerPartyType GetCustomer(SCustomer pCustomer)
        {
            var result = new CustomerPartyType
            {
                Party = new PartyType
                {
                    EndpointID = new IdentifierDataType(pCustomer.Oib, "9934"),
                    PostalAddress = new AddressType
                    {
                        StreetName = pCustomer.AddressStreet,
                        PostalZone = pCustomer.AddressPostalCode,
                        CityName = pCustomer.AddressCity,
                        Country = new CountryType
                        {
                            IdentificationCode = new CodeDataType(GetCountry(pCustomer.AddressCountry))
                        },
                        AddressLines = new List<AddressLineType>
                        {
                            new AddressLineType()
                            {
                                // Joins street, postal code and city as "S, P C". The separators
                                // are written even when the parts are empty.
                                Line = pCustomer.AddressStreet + ", " + pCustomer.AddressPostalCode + " " + pCustomer.AddressCity
                            }
                        }
                    },
                    PartyLegalEntities = new List<PartyLegalEntityType>
                    {
                        new PartyLegalEntityType
                        {
                            // CompanyID is left null for an empty Oib, but RegistrationName is set
                            // from FormalName either way.
                            CompanyID = pCustomer.Oib.IsEmpty() ? null : new IdentifierDataType(pCustomer.Oib),
                            RegistrationName = pCustomer.FormalName
                        }
                    },
                    PartyIdentifications = new List<PartyIdentificationType>
                    {
                        new PartyIdentificationType()
                        {
                            // Prefixes the Oib with "9934:" and appends "::HR99:" plus the
                            // IDPoslJedinice value when one is present. Oib 123 with
                            // IDPoslJedinice 7 gives "9934:123::HR99:7". Without IDPoslJedinice it
                            // gives "9934:123".
                            ID = "9934:" + pCustomer.Oib + (pCustomer.IDPoslJedinice.IsEmpty() ? "" : "::HR99:" + pCustomer.IDPoslJedinice)
                        }
                    }
                }
            };

            // The buyer gets a VAT tax scheme only when PdvId is present. A buyer without PdvId
            // has no PartyTaxSchemes at all, unlike the seller.
            if (!pCustomer.PdvId.IsEmpty())
            {
                result.Party.PartyTaxSchemes = new List<PartyTaxSchemeType>
                {
                    new PartyTaxSchemeType
                    {
                        CompanyID = new IdentifierDataType(pCustomer.PdvId),
                        TaxScheme = new TaxSchemeType
                        {
                            ID = new IdentifierDataType("VAT")
                        }
                    }
                };
            }

            // Creates a contact if any one of name, email or phone is set. The empty ones are
            // stored as null, so no empty elements are emitted.
            if (!pCustomer.ContactName.IsEmpty() || !pCustomer.Email.IsEmpty() || !pCustomer.Phone.IsEmpty())
            {
                result.Party.Contact = new ContactType
                {
                    Name = pCustomer.ContactName.IsEmpty() ? null : pCustomer.ContactName,
                    ElectronicMail = pCustomer.Email.IsEmpty() ? null : pCustomer.Email,
                    Telephone = pCustomer.Phone.IsEmpty() ? null : pCustomer.Phone
                };
            }

            if (!pCustomer.Name.IsEmpty())
            {
                result.Party.PartyNames = new List<PartyNameType>()
                {
                    new PartyNameType
                    {
                        Name = pCustomer.Name
                    }
                };
            }

            return result;
        }

        /// <summary>
        /// Mirrors GetCustomer for the seller with three differences. The country comes in already
        /// resolved as pCountry, CompanyLegalForm is filled from LegalNotes, and a tax scheme entry
        /// is always present.
        /// </summary>
        private SupplierPartyType GetSeller(SCustomer pSeller, CountryDataType pCountry)
        {
            var result = new SupplierPartyType
            {
                Party = new PartyType
                {
                    EndpointID = new IdentifierDataType(pSeller.Oib, "9934"),
                    PostalAddress = new AddressType
                    {
                        StreetName = pSeller.AddressStreet,
                        PostalZone = pSeller.AddressPostalCode,
                        CityName = pSeller.AddressCity,
                        Country = new CountryType
                        {
                            IdentificationCode = new CodeDataType(pCountry)
                        },
                        AddressLines = new List<AddressLineType>
                        {
                            new AddressLineType()
                            {
                                Line = pSeller.AddressStreet + ", " + pSeller.AddressPostalCode + " " + pSeller.AddressCity
                            }
                        }
                    },
                    PartyLegalEntities = new List<PartyLegalEntityType>
                    {
                        new PartyLegalEntityType
                        {
                            CompanyID = pSeller.Oib.IsEmpty() ? null : new IdentifierDataType(pSeller.Oib),
                            RegistrationName = pSeller.FormalName,
                            CompanyLegalForm = pSeller.LegalNotes
                        }
                    },
                    PartyIdentifications = new List<PartyIdentificationType>
                    {
                        new PartyIdentificationType()
                        {
                            // Uses the same identifier format as the buyer: "9934:" plus Oib, with
                            // "::HR99:" and IDPoslJedinice appended when present.
                            ID = "9934:" + pSeller.Oib + (pSeller.IDPoslJedinice.IsEmpty() ? "" : "::HR99:" + pSeller.IDPoslJedinice)
                        }
                    },
                    PartyTaxSchemes = new List<PartyTaxSchemeType>
                    {
                        new PartyTaxSchemeType
                        {
                            // With a PdvId, the scheme is VAT and CompanyID holds the PdvId.
                            // Without one, CompanyID is null and the scheme ID becomes "FRE", so
                            // the seller always carries exactly one tax scheme entry.
                            CompanyID = pSeller.PdvId.IsEmpty() ? null : new IdentifierDataType(pSeller.PdvId),
                            TaxScheme = new TaxSchemeType
                            {
                                ID = new IdentifierDataType(!pSeller.PdvId.IsEmpty() ? "VAT" : "FRE")
                            }
                        }
                    }
                }
            };

            if (!pSeller.ContactName.IsEmpty() || !pSeller.Email.IsEmpty() || !pSeller.Phone.IsEmpty())
            {
                result.Party.Contact = new ContactType
                {
                    Name = pSeller.ContactName.IsEmpty() ? null : pSeller.ContactName,
                    ElectronicMail = pSeller.Email.IsEmpty() ? null : pSeller.Email,
                    Telephone = pSeller.Phone.IsEmpty() ? null : pSeller.Phone
                };
            }

            if (!pSeller.Name.IsEmpty())
            {
                result.Party.PartyNames = new List<PartyNameType>()
                {
                    new PartyNameType
                    {
                        Name = pSeller.Name
                    }
                };
            }

            return result;
        }

        /// <summary>
        /// Maps each source discount to a document-level allowance. ChargeIndicator false marks
        /// every entry as an allowance, never a charge. A null or empty discount list gives null,
        /// so no AllowanceCharge elements are written.
        /// </summary>
        private List<AllowanceChargeType> GetAllowances(List<SDiscount> pDiscounts, CurrencyDataType pCurrency, TaxCategoryDataType pTaxCategory, string pTaxExemptionReason = null, CountryDataType pCountry = CountryDataType.Croatia)
        {
            if (pDiscounts == null || pDiscounts.IsEmpty()) return null;

            List<AllowanceChargeType> result = new List<AllowanceChargeType>();

            foreach (SDiscount discount in pDiscounts)
            {
                // MultiplierFactorNumeric, Amount and BaseAmount are copied from the discount
                // without any cross-check between them. The tax category is built per discount
                // from its own Tax percent, using the shared category and exemption reason.
                result.Add(new AllowanceChargeType
                {
                    ChargeIndicator = false,
                    MultiplierFactorNumeric = discount.Discount,
                    Amount = new AmountDataType(discount.DiscountAmount, pCurrency),
                    BaseAmount = new AmountDataType(discount.BaseAmount, pCurrency),
                    AllowanceChargeReasons = new List<string>
                    {
                        discount.DiscountReason
                    },
                    TaxCategories = new List<TaxCategoryType>()
                    {
                        GetTaxCategory(pTaxCategory, discount.Tax, pTaxExemptionReason, pCountry)
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Builds one tax total holding one subtotal per source tax entry. Returns null when there
        /// are no taxes.
        /// </summary>
        private List<TaxTotalType> GetTaxes(List<STax> pTaxes, CurrencyDataType pCurrency, TaxCategoryDataType pTaxCategory, string pTaxExemptionReason = null, CountryDataType pCountry = CountryDataType.Croatia)
        {
            if (pTaxes == null || pTaxes.IsEmpty()) return null;

            List<TaxSubTotalType> taxSubtotals = new List<TaxSubTotalType>();

            Double totalTaxAmount = 0;

            foreach (STax tax in pTaxes)
            {
                taxSubtotals.Add(new TaxSubTotalType
                {
                    TaxableAmount = new AmountDataType(tax.BaseAmount, pCurrency),
                    TaxAmount = new AmountDataType(tax.TaxAmount, pCurrency),
                    TaxCategory = GetTaxCategory(pTaxCategory, tax.Tax, pTaxExemptionReason, pCountry)
                });

                // Each TaxAmount is passed through Round(2) before it is added, while the subtotal
                // keeps the unrounded value. For amounts 2.344 and 3.331, the total becomes 2.34 +
                // 3.33 = 5.67. The double is not rounded again after summing.
                totalTaxAmount += tax.TaxAmount.Value.Round(2);
            }

            return new List<TaxTotalType>()
            {
                new TaxTotalType
                {
                    TaxAmount = new AmountDataType(totalTaxAmount, pCurrency),
                    TaxSubtotal = taxSubtotals
                }
            };
        }

        /// <summary>
        /// Copies the six source totals one to one into the monetary total in the document
        /// currency. LineExtensionAmount takes the amount before discount, and PayableAmount takes
        /// the final amount.
        /// </summary>
        private MonetaryTotalType GetMonetaryTotal(Double? pAmountBeforeDiscount, Double? pDiscountAmount, Double? pAmountBeforeTax, Double? pAmount, Double? pPaidAmount, Double? pFinalAmount, CurrencyDataType pCurrency)
        {
            return new MonetaryTotalType
            {
                LineExtensionAmount = new AmountDataType(pAmountBeforeDiscount, pCurrency),
                AllowanceTotalAmount = new AmountDataType(pDiscountAmount, pCurrency),
                TaxExclusiveAmount = new AmountDataType(pAmountBeforeTax, pCurrency),
                TaxInclusiveAmount = new AmountDataType(pAmount, pCurrency),
                PrepaidAmount = new AmountDataType(pPaidAmount, pCurrency),
                PayableAmount = new AmountDataType(pFinalAmount, pCurrency)
            };
        }

        /// <summary>
        /// Turns each source item into one invoice line with a base quantity of 1 in the item's
        /// unit. The line's tax category is built with pShowTaxExemptionReason false, so no line
        /// carries an exemption reason even when the subtotals do.
        /// </summary>
        private List<InvoiceLineType> GetItems(List<SItem> pItems, CurrencyDataType pCurrency, TaxCategoryDataType pTaxCategory, string pTaxExemptionReason = null, CountryDataType pCountry = CountryDataType.Croatia)
        {
            if (pItems == null || pItems.IsEmpty()) return null;

            List<InvoiceLineType> result = new List<InvoiceLineType>();

            foreach (SItem item in pItems)
            {
                // PriceAmount prefers DiscountPrice and falls back to Price. With price 100 and
                // discount price 80, the line price is 80 and the price-level allowance records
                // the difference of 20.
                result.Add(new InvoiceLineType
                {
                    ID = new IdentifierDataType(item.Id),
                    InvoicedQuantity = new QuantityDataType(item.Quantity, GetUnit(item.Unit)),
                    Item = new ItemType
                    {
                        Name = item.Name,
                        ClassifiedTaxCategories = new List<TaxCategoryType>
                        {
                            GetTaxCategory(pTaxCategory, item.Tax, pTaxExemptionReason, pCountry, false)
                        }
                    },
                    LineExtensionAmount = new AmountDataType(item.Amount, pCurrency),
                    Price = new PriceType
                    {
                        PriceAmount = new AmountDataType(item.DiscountPrice ?? item.Price.Value, pCurrency),
                        BaseQuantity = new QuantityDataType(1, GetUnit(item.Unit)),
                        AllowanceCharges = GetItemAllowances(item.Discount, item.DiscountPrice, item.Price, pCurrency)
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Describes a per-unit price discount as one allowance. Returns null unless pDiscount is
        /// positive and a discounted price exists.
        /// </summary>
        private List<AllowanceChargeType> GetItemAllowances(Double? pDiscount, Double? pDiscountPrice, Double? pPrice, CurrencyDataType pCurrency)
        {
            // A zero or negative discount, or no discounted price, means the item price has no
            // allowance.
            if(pDiscount == null || pDiscount <= 0 || pDiscountPrice == null) return null;

            return new List<AllowanceChargeType>()
            {
                new AllowanceChargeType
                {
                    // Amount is Price minus DiscountPrice. Price 100 and discount price 80 give
                    // BaseAmount 100 and Amount 20. MultiplierFactorNumeric carries pDiscount
                    // exactly as supplied.
                    ChargeIndicator = false,
                    BaseAmount = pPrice != null ? new AmountDataType(pPrice, pCurrency) : null,
                    Amount =pDiscountPrice != null ?  new AmountDataType(pPrice.Value - pDiscountPrice.Value, pCurrency) : null,
                    MultiplierFactorNumeric = pDiscount
                }
            };
        }

        /// <summary>
        /// The first entry is always the invoice visualization. Its ID is pId, its document type
        /// text is fixed and its MIME value is the PDF one, whatever file pPath names. Extra
        /// attachments follow in list order.
        /// </summary>
        private List<DocumentReferenceType> GetDocumentReferences(String pId, String pPath, List<SAttachment> pAttachments = null)
        {
            List<DocumentReferenceType> result = new List<DocumentReferenceType>();

            // The embedded file name is the last segment of pPath, and the content comes from
            // GetAttachmentBinaryObject for that same path.
            result.Add(new DocumentReferenceType
            {
                ID = new IdentifierDataType(pId),
                DocumentType = "VIZUALIZACIJA IZVORNIKA RAČUNA",
                Attachment = new AttachmentType
                {
                    EmbeddedDocumentBinaryObject = new BinaryObjectDataType(GetAttachmentBinaryObject(pPath), AttributeUtil.GetAttributeValue<UBLValueAttribute, string>(MimeCodeDataType.PDF), null, Path.GetFileName(pPath))
                }
            });

            // Each extra attachment takes its ID from its Name. Its MIME value comes from
            // GetMimeCode on its path.
            if (!(pAttachments.IsEmpty()))
            {
                foreach (SAttachment attachment in pAttachments)
                {
                    // The file name is Name plus the path's extension, so Name "Spec" with a path
                    // ending in "a.xlsx" is embedded as "Spec.xlsx".
                    result.Add(new DocumentReferenceType
                    {
                        ID = new IdentifierDataType(attachment.Name),
                        Attachment = new AttachmentType
                        {
                            EmbeddedDocumentBinaryObject = new BinaryObjectDataType(GetAttachmentBinaryObject(attachment.Path), AttributeUtil.GetAttributeValue<UBLValueAttribute, string>(GetMimeCode(attachment.Path)), null, attachment.Name + Path.GetExtension(attachment.Path))
                        }
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Produces the tax category shared by allowances, subtotals and lines. The category code
        /// decides both the percent and the exemption reason, and the scheme is always VAT.
        /// </summary>
        private TaxCategoryType GetTaxCategory(TaxCategoryDataType pTaxCategory, Double? pTax, string pTaxExemptionReason = null, CountryDataType pCountry = CountryDataType.Croatia, Boolean pShowTaxExemptionReason = true)
        {
            String taxScheme = "VAT", taxExemptionReason = null;

            // Categories not listed below fall through unchanged. They keep the caller's pTax and
            // leave the exemption reason null.
            switch (pTaxCategory)
            {
                // Standard rate keeps the supplied percent and never carries an exemption reason,
                // even if the source has one.
                case TaxCategoryDataType.StandardRate:
                    taxExemptionReason = null;
                    break;
                // Forces the percent to 0 but sets no reason.
                case TaxCategoryDataType.ZeroRatedGoods:
                    pTax = 0;
                    break;
                // Forces 0 percent and uses a fixed reason text. Any caller-supplied reason is
                // ignored here.
                case TaxCategoryDataType.IntraCommunitySupply:
                    pTax = 0;
                    taxExemptionReason = "Isporuka dobara u EU";
                    break;
                // Forces 0 percent with a fixed text, independent of pTaxExemptionReason.
                case TaxCategoryDataType.FreeExportItemTaxNotCharged:
                    pTax = 0;
                    taxExemptionReason = "Izvoz izvan EU-a“";
                    break;
                // These three categories share one branch. The percent is forced to 0 and the
                // caller's exemption reason is passed through as given, which may be null.
                case TaxCategoryDataType.ExemptFromTax:
                case TaxCategoryDataType.TransferredVAT:
                case TaxCategoryDataType.OutOfScopeVAT:
                    pTax = 0;
                    taxExemptionReason = pTaxExemptionReason;
                    break;
            }

            // TaxExemptionReason is suppressed when pShowTaxExemptionReason is false, which
            // GetItems uses for line categories. Percent is the possibly-overridden pTax, so a 25
            // passed with an exempt category comes out as 0.
            return new TaxCategoryType
            {
                ID = new CodeDataType(pTaxCategory),
                Percent = pTax,
                TaxExemptionReason = pShowTaxExemptionReason ? taxExemptionReason : null,
                TaxScheme = new TaxSchemeType
                {
                    ID = new IdentifierDataType(taxScheme)
                }
            };
        }

        /// <summary>
        /// Chooses a MIME type by the ending of the lower-cased path, so "Scan.PNG" is matched as
        /// PNG. The check is on the final characters only, not on a parsed extension.
        /// </summary>
        private MimeCodeDataType GetMimeCode(String pPath)
        {
            String path = pPath.ToLower();

            // Checks run in this order and the first matching ending wins.
            if (path.EndsWith("pdf"))
            {
                return MimeCodeDataType.PDF;
            }
            else if (path.EndsWith("csv"))
            {
                return MimeCodeDataType.CSV;
            }
            else if (path.EndsWith("png"))
            {
                return MimeCodeDataType.PNG;
            }
            else if (path.EndsWith("jpeg"))
            {
                return MimeCodeDataType.JPEG;
            }
            else if (path.EndsWith("ods"))
            {
                return MimeCodeDataType.ODS;
            }
            else if (path.EndsWith("xlsx"))
            {
                return MimeCodeDataType.XLSX;
            }
            else
            {
                // Any path whose ending matches none of the checks above is treated as PDF.
                return MimeCodeDataType.PDF;
            }
        }
    }
}
