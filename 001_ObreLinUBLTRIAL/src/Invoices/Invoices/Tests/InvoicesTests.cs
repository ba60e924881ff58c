/*
 * Builds a fixed set of sample invoice object graphs in memory and publishes them through one
 * static list for other code to iterate. A static constructor calls four private factory methods
 * once and stores their results in a set order. The first is a broadly populated UBL Invoice, the
 * next two are sparse Invoice instances with one shared shape that differ in ID and amounts, and
 * the last is an OutgoingInvoicesData wrapper that nests a close variant of the broad invoice
 * together with an attached document. The factories share no state and build every graph from
 * fresh objects, so no two samples hold the same object instance. The factories run only from the
 * static constructor, so every DateTime.Now they read is taken when the class is first used.
 */
using System;
using System.Collections.Generic;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.MojERacun;
using Milenex.Invoices.Models.UBL;

namespace Milenex.Invoices.Tests
{
    /// <summary>
    /// Static class with no instance members, so the only way in is the Invoices property. The
    /// first read of that property, or any other first use of the type, makes the runtime run the
    /// static constructor before the read completes.
    /// </summary>
    public static class InvoiceTests
    {
        /// <summary>
        /// One shared list instance is handed to every reader, and its setter is public. Replacing
        /// the list, adding or removing elements, or mutating an invoice inside it therefore
        /// changes what every later reader in the same process sees. Elements are typed as
        /// IInvoice: the first three are Invoice objects and the fourth is an OutgoingInvoicesData.
        /// Code that needs UBL fields has to check the runtime type before casting rather than
        /// assume Invoice for every element.
        /// </summary>
        public static List<IInvoice> Invoices { get; set; }

        /// <summary>
        /// The runtime runs a static constructor at most once per application domain, before the
        /// first access to any static member, so the four graphs are built lazily and then reused.
        /// If any factory threw, the runtime would raise a TypeInitializationException on that
        /// access and on every later use of the class. A failure in one sample therefore blocks
        /// access to all four.
        /// </summary>
        static InvoiceTests()
        {
            // This initializer fixes the index order: 0 is the GetInvoice0 graph, 1 and 2 are the
            // sparse pair, and 3 is the envelope wrapper. Code that picks a sample by index
            // depends on this order, so new samples appended at the end leave existing indexes
            // unchanged. Nothing else registers samples, so a new factory only takes effect once
            // its call is added here.
            Invoices = new List<IInvoice>() {
                GetInvoice0(),
                GetInvoice1(),
                GetInvoice2(),
                GetMojERacunInvoice0()
            };
        }

        /// <summary>
        /// Assigns a wide spread of header, reference, party, payment, delivery, tax and line
        /// properties, with one or two entries in each collection it creates. Code that walks the
        /// graph therefore meets populated values on many branches. It returns a new graph on each
        /// call and caches nothing. The five parties (customer, supplier, payee, tax representative
        /// and delivery party) repeat the same field values but are separate instances.
        /// </summary>
        private static Invoice GetInvoice0()
        {
            // The header block sets CustomizationId, ProfileID, ID and UBLVersion. The
            // customization string and version 2.1 are the same in all four samples, and ProfileID
            // is set only here and in the nested invoice. ID differs per sample: 0000-1-1 here,
            // 0001-1-1 and 0002-1-1 in the sparse pair, and 0000-2-2 inside the wrapper.
            return new Invoice()
            {
                CustomizationId = new IdentifierDataType("urn:invoice.hr:ubl-2.1-customizations:FinaInvoice"),
                ProfileID = new IdentifierDataType("P1"),
                ID = new IdentifierDataType("0000-1-1"),
                UBLVersion = new IdentifierDataType("2.1"),
                UBLExtensions = new List<UBLExtensionType>()
                {
                    new UBLExtensionType()
                    {
                        // A single extension entry with all nine of its shown properties filled.
                        // ExtensionAgencyID is a digit string here, whereas the nested invoice's
                        // extension repeats the same text used for its other extension IDs. That
                        // is the only field in which the two extension entries differ.
                        ID = new IdentifierDataType("fdsfdsfds"),
                        Name = "fdsfdsfds",
                        ExtensionAgencyID = new IdentifierDataType("54354354"),
                        ExtensionAgencyName = "gfdgfd",
                        ExtensionAgencyURI = new IdentifierDataType("fdsfdsfds"),
                        ExtensionReasonCode = "jhgjhg",
                        ExtensionReason = "hgfhgf",
                        ExtensionURI = new IdentifierDataType("fdsfdsfds"),
                        ExtensionVersionID = new IdentifierDataType("fdsfdsfds"),
                    }
                },
                CopyIndicator = false,
                IssueDate = DateTime.Now,
                IssueTime = DateTime.Now,
                Notes = new List<string>() { "Napomena 1", "Napomena 2" },
                TaxPointDate = DateTime.Now,
                DueDate = DateTime.Now,
                TaxCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                PaymentAlternativeCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                PaymentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                PricingCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                AllowanceCharges = new List<AllowanceChargeType>()
                {
                    new AllowanceChargeType()
                    {
                        // The currency codes set just above all use HRK with the three-argument
                        // CodeDataType form, and every amount in this invoice is HRK as well. This
                        // document-level entry has ChargeIndicator false, which in UBL terms marks
                        // an allowance rather than a charge. It pairs a reason code from
                        // AllowanceChargeDataType with two free-text reasons and an
                        // AccountingCost, and carries its own tax category list.
                        ID = new IdentifierDataType("fdgsfd"),
                        AccountingCost = "gfgf",
                        BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                        Amount = new AmountDataType(100, CurrencyDataType.HRK),
                        ChargeIndicator = false,
                        MultiplierFactorNumeric = 0.5,
                        AllowanceChargeReasonCode = new CodeDataType(AllowanceChargeDataType.AcceptanceCommission),
                        AllowanceChargeReasons = new List<string>(){"gfgfdgf", "fdsgfdgf" },
                        TaxCategories = new List<TaxCategoryType>()
                        {
                            new TaxCategoryType()
                            {
                                // Percent is 10 here, against 25 in the tax subtotal and item
                                // categories further down, under the same standard-rate code. This
                                // is the only tax category in this invoice that also sets a Name,
                                // an exemption reason text and an exemption reason code.
                                ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                Name = "fdfd",
                                Percent = 10,
                                TaxExemptionReason = "gfdgfd",
                                TaxExemptionReasonCode = "gfdgfd",
                                TaxScheme = new TaxSchemeType()
                                {
                                    ID = new IdentifierDataType("VAT"),
                                    Name = "gfdgfd"
                                }
                            }
                        }
                    }
                },
                AdditionalDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        // Six top-level reference lists follow: additional, contract, despatch,
                        // originator, receipt and statement. Each holds one DocumentReferenceType
                        // with the same ID text, an issue date and an issue time. Because the IDs
                        // coincide, a lookup keyed on reference ID across these lists would return
                        // more than one match.
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                ContractDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        // IssueDate and IssueTime come from two separate DateTime.Now reads, so
                        // they can differ by a few ticks. Both hold a full date and time, and
                        // nothing here strips the time from IssueDate or the date from IssueTime.
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                DespatchDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                OriginatorDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        // Each reference list is its own new List with its own
                        // DocumentReferenceType, so clearing or editing one list leaves the other
                        // five intact.
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                ReceiptDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                StatementDocumentReferences = new List<DocumentReferenceType>(){
                    new DocumentReferenceType()
                    {
                        // Statement references close the group of six. BuyerReference right after
                        // it is a plain string rather than an IdentifierDataType.
                        ID = new IdentifierDataType("fdgdgf"),
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now
                    }
                },
                BuyerReference = "gfhgf",
                BillingReferences = new List<BillingReferenceType>()
                {
                    new BillingReferenceType()
                    {
                        // One BillingReferenceType with all seven of its shown document-reference
                        // slots set. Each slot holds only an ID, with no dates, unlike the
                        // top-level reference lists above, and the same ID text is reused in every
                        // slot.
                        InvoiceDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        CreditNoteDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        AdditionalDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        DebitNoteDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        ReminderDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        SelfBilledCreditNoteDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                        SelfBilledInvoiceDocumentReference = new DocumentReferenceType(){
                            ID = new IdentifierDataType("fdgdgf")
                        },
                    }
                },
                OrderReference = new OrderReferenceType()
                {
                    ID = new IdentifierDataType("fdsfdsfds"),
                    CopyIndicator = false,
                    IssueDate = DateTime.Now,
                    SalesOrderID = new IdentifierDataType("fdsfdsfds")
                },
                ProjectReferences = new List<ProjectReferenceType>()
                {
                    new ProjectReferenceType()
                    {
                        // OrderReference just above is a single object rather than a list and
                        // carries its own CopyIndicator and SalesOrderID. ProjectReferences is a
                        // list whose one entry has an ID and an issue date but no issue time.
                        ID = new IdentifierDataType("fdsfdsfds"),
                        IssueDate = DateTime.Now
                    }
                },
                AccountingCost = "cost",
                DocumentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice, "UN/ECE 1001", "6"),
                LineCountNumeric = 2,
                AccountingCustomerParty = new CustomerPartyType()
                {
                    Party = new PartyType()
                    {
                        EndpointID = new IdentifierDataType("fdsfdsfds"),
                        PartyNames = new List<PartyNameType>()
                        {
                            new PartyNameType()
                            {
                                // The customer is wrapped in a CustomerPartyType whose Party
                                // property holds the details, while PayeeParty and
                                // TaxRepresentativeParty further down are assigned a PartyType
                                // directly. Every party in this invoice fills the same seven
                                // sections: endpoint, names, postal address, identifications,
                                // contact, legal entities and tax schemes.
                                Name = "gfdgfd"
                            }
                        },
                        PostalAddress = new AddressType()
                        {
                            StreetName = "fdgfd",
                            CityName = "gfdgfd",
                            AddressLines = new List<AddressLineType>()
                            {
                                new AddressLineType()
                                {
                                    // AddressLines holds one free-text line kept alongside the
                                    // structured street, city, subentity and postal zone fields.
                                    // Country pairs the Croatia enum code with a separately
                                    // written display name.
                                    Line = "Line 1"
                                }
                            },
                            AdditionalStreetName = "gfdgfd",
                            CountrySubentity = "gfdgfd",
                            PostalZone = "40000",
                            Country = new CountryType()
                            {
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                Name = "Hrvatska"
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>()
                        {
                            new PartyIdentificationType()
                            {
                                // PartyIdentificationType.ID is assigned a plain string, while
                                // most other identifiers in this file are wrapped in
                                // IdentifierDataType.
                                ID = "gfdgfd"
                            }
                        },
                        Contact = new ContactType()
                        {
                            Name = "gfdgfd",
                            ElectronicMail = "emafd@engfd.hr",
                            Telephone = "65654654",
                            Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                        },
                        PartyLegalEntities = new List<PartyLegalEntityType>()
                        {
                            new PartyLegalEntityType()
                            {
                                // The legal entity carries CompanyID as an IdentifierDataType,
                                // plus a registration name and a legal form.
                                CompanyID = new IdentifierDataType("fdsfdsfds"),
                                RegistrationName = "gfgdf",
                                CompanyLegalForm = "gfdgfd"
                            }
                        },
                        PartyTaxSchemes = new List<PartyTaxSchemeType>()
                        {
                            new PartyTaxSchemeType()
                            {
                                // The tax scheme sets only CompanyID, reusing the legal entity's
                                // CompanyID text.
                                CompanyID = new IdentifierDataType("fdsfdsfds")
                            }
                        }
                    }
                },
                AccountingSupplierParty = new SupplierPartyType()
                {
                    Party = new PartyType()
                    {
                        EndpointID = new IdentifierDataType("fdsfdsfds"),
                        PartyNames = new List<PartyNameType>()
                        {
                            new PartyNameType()
                            {
                                // The supplier repeats the customer's values field for field, but
                                // every object is constructed anew, so changing the supplier in a
                                // test does not change the customer.
                                Name = "gfdgfd"
                            }
                        },
                        PostalAddress = new AddressType()
                        {
                            StreetName = "fdgfd",
                            CityName = "gfdgfd",
                            AddressLines = new List<AddressLineType>()
                            {
                                new AddressLineType(){Line = "Line 1"}
                            },
                            AdditionalStreetName = "gfdgfd",
                            CountrySubentity = "gfdgfd",
                            PostalZone = "40000",
                            Country = new CountryType()
                            {
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                Name = "Hrvatska"
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>()
                        {
                            new PartyIdentificationType()
                            {
                                ID = "gfdgfd"
                            }
                        },
                        Contact = new ContactType()
                        {
                            Name = "gfdgfd",
                            ElectronicMail = "emafd@engfd.hr",
                            Telephone = "65654654",
                            Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                        },
                        PartyLegalEntities = new List<PartyLegalEntityType>()
                        {
                            new PartyLegalEntityType()
                            {
                                CompanyID = new IdentifierDataType("fdsfdsfds"),
                                RegistrationName = "gfgdf",
                                CompanyLegalForm = "gfdgfd"
                            }
                        },
                        PartyTaxSchemes = new List<PartyTaxSchemeType>()
                        {
                            new PartyTaxSchemeType()
                            {
                                CompanyID = new IdentifierDataType("fdsfdsfds")
                            }
                        }
                    }
                },
                PayeeParty = new PartyType()
                {
                    EndpointID = new IdentifierDataType("fdsfdsfds"),
                    PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // PayeeParty is typed PartyType itself, so its fields sit one
                                    // level higher than in the customer and supplier blocks. A
                                    // party name is reached as PayeeParty.PartyNames rather than
                                    // through a Party property.
                                    Name = "gfdgfd"
                                }
                            },
                    PostalAddress = new AddressType()
                    {
                        StreetName = "fdgfd",
                        CityName = "gfdgfd",
                        AddressLines = new List<AddressLineType>()
                        {
                            new AddressLineType(){Line = "Line 1"}
                        },
                        AdditionalStreetName = "gfdgfd",
                        CountrySubentity = "gfdgfd",
                        PostalZone = "40000",
                        Country = new CountryType()
                        {
                            IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                            Name = "Hrvatska"
                        }
                    },
                    PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    // The payee's identification and the sections after it copy
                                    // the customer's values; only object identity differs.
                                    ID = "gfdgfd"
                                }
                            },
                    Contact = new ContactType()
                    {
                        Name = "gfdgfd",
                        ElectronicMail = "emafd@engfd.hr",
                        Telephone = "65654654",
                        Notes = new List<string>() { "gfdgfd", "gfdgfd" }
                    },
                    PartyLegalEntities = new List<PartyLegalEntityType>()
                    {
                        new PartyLegalEntityType()
                        {
                            // The legal entity and tax scheme reuse one CompanyID text, as they do
                            // for all five parties in this invoice.
                            CompanyID = new IdentifierDataType("fdsfdsfds"),
                            RegistrationName = "gfgdf",
                            CompanyLegalForm = "gfdgfd"
                        }
                    },
                    PartyTaxSchemes = new List<PartyTaxSchemeType>()
                    {
                        new PartyTaxSchemeType()
                        {
                            CompanyID = new IdentifierDataType("fdsfdsfds")
                        }
                    }
                },
                TaxRepresentativeParty = new PartyType()
                {
                    EndpointID = new IdentifierDataType("fdsfdsfds"),
                    PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // TaxRepresentativeParty is also a bare PartyType, built with
                                    // the same values as the payee.
                                    Name = "gfdgfd"
                                }
                            },
                    PostalAddress = new AddressType()
                    {
                        StreetName = "fdgfd",
                        CityName = "gfdgfd",
                        AddressLines = new List<AddressLineType>()
                        {
                            new AddressLineType(){Line = "Line 1"}
                        },
                        AdditionalStreetName = "gfdgfd",
                        CountrySubentity = "gfdgfd",
                        PostalZone = "40000",
                        Country = new CountryType()
                        {
                            IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                            Name = "Hrvatska"
                        }
                    },
                    PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                    Contact = new ContactType()
                    {
                        Name = "gfdgfd",
                        ElectronicMail = "emafd@engfd.hr",
                        Telephone = "65654654",
                        Notes = new List<string>() { "gfdgfd", "gfdgfd" }
                    },
                    PartyLegalEntities = new List<PartyLegalEntityType>()
                    {
                        new PartyLegalEntityType()
                        {
                            CompanyID = new IdentifierDataType("fdsfdsfds"),
                            RegistrationName = "gfgdf",
                            CompanyLegalForm = "gfdgfd"
                        }
                    },
                    PartyTaxSchemes = new List<PartyTaxSchemeType>()
                    {
                        new PartyTaxSchemeType()
                        {
                            CompanyID = new IdentifierDataType("fdsfdsfds")
                        }
                    }
                },
                LegalMonetaryTotal = new MonetaryTotalType()
                {
                    LineExtensionAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    AllowanceTotalAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    ChargeTotalAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    PayableAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    PayableRoundingAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    PrepaidAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    TaxAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    TaxExclusiveAmount = new AmountDataType(0d, CurrencyDataType.HRK),
                    TaxInclusiveAmount = new AmountDataType(0d, CurrencyDataType.HRK)
                },
                PaymentMeans = new List<PaymentMeansType>()
                {
                    new PaymentMeansType()
                    {
                        // LegalMonetaryTotal just above sets all nine of its shown amounts to
                        // zero, which agrees with the zero line extension and price amounts
                        // further down. This single payment means combines a payment ID list, a
                        // means code, a card account and a payee financial account with a branch.
                        // The card's ExpiryDate is 600 days after its own clock read during
                        // construction, so it always lies after the moment the samples were built.
                        PaymentID = new List<IdentifierDataType>(){new IdentifierDataType("gfdgfdgfd") },
                        PaymentMeansCode = new CodeDataType(PaymentMeansCodeDataType.AutomatedClearingHouseDebit),
                        CardAccount = new CardAccountType()
                        {
                            PrimaryAccountNumberID = new IdentifierDataType("543543543543"),
                            ExpiryDate = DateTime.Now.AddDays(600),
                            CV2ID = new IdentifierDataType("545"),
                            HolderName = "Vlasnik kartice"
                        },
                        InstructionNotes = new List<string>(){"Napomena 1", "Napomena 2" },
                        PayeeFinancialAccount = new FinancialAccountType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            Name = "gfgf",
                            FinancialInstitutionBranch = new BranchType()
                            {
                                ID = new IdentifierDataType("fdgsfd"),
                                Name = "gfgfg"
                            }
                        }
                    }
                },
                PaymentTerms = new List<PaymentTermsType>()
                {
                    new PaymentTermsType()
                    {
                        // Payment terms hold only notes: two strings in one PaymentTermsType.
                        Notes = new List<string>(){"Uvjeti plaćanja 1", "Uvjeti plaćanja 2" }
                    }
                },
                Deliveries = new List<DeliveryType>() {
                    new DeliveryType()
                    {
                        // A single delivery with an actual delivery date taken from the clock, a
                        // location with an ID and two descriptions, and a delivery party filled
                        // like the other four parties.
                        ActualDeliveryDate = DateTime.Now,
                        DeliveryLocation = new LocationType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            Descriptions = new List<string>(){"gfdgfd", "gfdgfd" }
                        },
                        DeliveryParty = new PartyType()
                        {
                            EndpointID = new IdentifierDataType("fdsfdsfds"),
                            PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The delivery party is nested inside DeliveryType rather than
                                    // set on the invoice itself, yet carries the same values as
                                    // the invoice-level parties.
                                    Name = "gfdgfd"
                                }
                            },
                            PostalAddress = new AddressType()
                            {
                                StreetName = "fdgfd",
                                CityName = "gfdgfd",
                                AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType(){Line = "Line 1"}
                                },
                                AdditionalStreetName = "gfdgfd",
                                CountrySubentity = "gfdgfd",
                                PostalZone = "40000",
                                Country = new CountryType()
                                {
                                    IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                    Name = "Hrvatska"
                                }
                            },
                            PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                            Contact = new ContactType()
                            {
                                Name = "gfdgfd",
                                ElectronicMail = "emafd@engfd.hr",
                                Telephone = "65654654",
                                Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                            },
                            PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds"),
                                    RegistrationName = "gfgdf",
                                    CompanyLegalForm = "gfdgfd"
                                }
                            },
                            PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds")
                                }
                            }
                        }
                    }
                },
                DeliveryTerms = new DeliveryTermsType()
                {
                    ID = new IdentifierDataType("fdgdgf"),
                    SpecialTerms = new List<string>(){"gfdgfd", "gfdgfd" },
                    LossRisk = new List<string>(){"gfgfd", "gfdgfd", "gfdgfd" }
                },
                InvoicePeriod = new PeriodType()
                {
                    StartDate = DateTime.Now.AddDays(10),
                    EndDate = DateTime.Now.AddDays(20)
                },
                TaxTotals = new List<TaxTotalType>()
                {
                    new TaxTotalType()
                    {
                        // InvoicePeriod just above starts 10 days and ends 20 days after
                        // construction, so the end follows the start by ten days plus the few
                        // ticks between its two DateTime.Now reads. The delivery terms before it
                        // hold SpecialTerms and LossRisk as string lists of two and three entries.
                        // TaxTotals holds one TaxTotalType whose zero TaxAmount equals its single
                        // subtotal's TaxAmount.
                        TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        TaxSubtotal = new List<TaxSubTotalType>()
                        {
                            new TaxSubTotalType()
                            {
                                // The subtotal applies 25 percent to a taxable amount of 0, and 0
                                // × 25 % gives the 0 tax amount written here. Its scheme names VAT
                                // as both ID and Name, while the allowance's category above used a
                                // different name text under the same ID.
                                TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxableAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxCategory = new TaxCategoryType()
                                {
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    Percent = 25d,
                                    TaxScheme = new TaxSchemeType()
                                    {
                                        ID = new IdentifierDataType("VAT"),
                                        Name = "VAT"
                                    }
                                }
                            }
                        }
                    }
                },
                InvoiceLines = new List<InvoiceLineType>()
                {
                    new InvoiceLineType()
                    {
                        // First of two lines; LineCountNumeric in the header is 2, matching this
                        // list. The line sets a quantity of one piece and a price of zero against
                        // a base quantity of one piece. It also has an item with four kinds of
                        // item identification, two allowance-or-charge entries at line level, and
                        // one more inside the price.
                        ID = new IdentifierDataType("1"),
                        InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                        AccountingCost = "cost",
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Notes = new List<string>(){"Napomena 1", "Napomena 2" },
                        Price = new PriceType()
                        {
                            PriceAmount = new AmountDataType(0, CurrencyDataType.HRK),
                            BaseQuantity = new QuantityDataType(1, UnitDataType.Piece),
                            AllowanceCharges = new List<AllowanceChargeType>()
                            {
                                new AllowanceChargeType()
                                {
                                    // The price-level entry sets only multiplier, base and amount.
                                    // ChargeIndicator, reasons and ID are not assigned, so they
                                    // keep whatever defaults the model gives them.
                                    MultiplierFactorNumeric = 0.4,
                                    BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                    Amount = new AmountDataType(100, CurrencyDataType.HRK)
                                }
                            }
                        },
                        Item = new ItemType()
                        {
                            Name = "Naziv artikla 1",
                            PackQuantity = new QuantityDataType(1, UnitDataType.Piece),
                            Descriptions = new List<string>(){"Opis 1", "Opis 2" },
                            StandardItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 1",
                                ExtendedID = "Šifra 1 - extended"
                            },
                            BuyersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 2",
                                ExtendedID = "Šifra 2 - extended"
                            },
                            SellersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 3",
                                ExtendedID = "Šifra 3 - extended"
                            },
                            ManufacturersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 4",
                                ExtendedID = "Šifra 4 - extended"
                            },
                            ClassifiedTaxCategories = new List<TaxCategoryType>()
                            {
                                new TaxCategoryType()
                                {
                                    // The item tax category uses the standard-rate code at 25
                                    // percent with a scheme that has an ID but no Name, unlike the
                                    // subtotal's scheme.
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    Percent = 25,
                                    TaxScheme = new TaxSchemeType()
                                    {
                                        ID = new IdentifierDataType("VAT")
                                    }
                                }
                            },
                            AdditionalItemProperties = new List<ItemPropertyDataType>()
                            {
                                new ItemPropertyDataType()
                                {
                                    // Two additional properties with Id values 1 and 2, each a
                                    // name and value pair.
                                    Id = "1",
                                    Name = "Property1",
                                    Value = "Value1"
                                },
                                new ItemPropertyDataType()
                                {
                                    Id = "2",
                                    Name = "Property2",
                                    Value = "Value2"
                                }
                            }
                        }
                        ,
                        AllowanceCharges = new List<AllowanceChargeType>()
                        {
                            new AllowanceChargeType()
                            {
                                // Two line-level entries that differ in ChargeIndicator: the first
                                // is false and the second true, so code that splits allowances
                                // from charges by this flag gets one of each. Both use base 100,
                                // amount 100 and multiplier 0.5, and each has its own single
                                // reason string and accounting cost.
                                MultiplierFactorNumeric = 0.5,
                                BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                Amount = new AmountDataType(100, CurrencyDataType.HRK),
                                ChargeIndicator = false,
                                AllowanceChargeReasons = new List<string>(){"Popust 1" },
                                AccountingCost = "gfgf"
                            },
                            new AllowanceChargeType()
                            {
                                MultiplierFactorNumeric = 0.5,
                                BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                Amount = new AmountDataType(100, CurrencyDataType.HRK),
                                ChargeIndicator = true,
                                AllowanceChargeReasons = new List<string>(){"Trošak 1" },
                                AccountingCost = "mghkgh"
                            }
                        }
                    },
                    new InvoiceLineType()
                    {
                        ID = new IdentifierDataType("2"),
                        InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                        AccountingCost = "cost",
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Notes = new List<string>(){"Napomena 1", "Napomena 2" },
                        Item = new ItemType()
                        {
                            Name = "Naziv artikla 2",
                            PackQuantity = new QuantityDataType(1, UnitDataType.Piece),
                            Descriptions = new List<string>(){"Opis 1", "Opis 2" },
                            StandardItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 1",
                                ExtendedID = "Šifra 1 - extended"
                            },
                            BuyersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 2",
                                ExtendedID = "Šifra 2 - extended"
                            },
                            SellersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 3",
                                ExtendedID = "Šifra 3 - extended"
                            },
                            ManufacturersItemIdentification = new ItemIdentificationDataType()
                            {
                                Id = "Šifra 4",
                                ExtendedID = "Šifra 4 - extended"
                            },
                            ClassifiedTaxCategories = new List<TaxCategoryType>()
                            {
                                new TaxCategoryType()
                                {
                                    // The second line assigns no Price and no AllowanceCharges, so
                                    // those properties keep their defaults. Its item matches the
                                    // first line's item in everything except Name.
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    Percent = 25,
                                    TaxScheme = new TaxSchemeType()
                                    {
                                        ID = new IdentifierDataType("VAT")
                                    }
                                }
                            },
                            AdditionalItemProperties = new List<ItemPropertyDataType>()
                            {
                                new ItemPropertyDataType()
                                {
                                    // These properties repeat the first line's Id, Name and Value
                                    // strings, so item property IDs are unique only within one
                                    // item.
                                    Id = "1",
                                    Name = "Property1",
                                    Value = "Value1"
                                },
                                new ItemPropertyDataType()
                                {
                                    Id = "2",
                                    Name = "Property2",
                                    Value = "Value2"
                                }
                            }
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Builds the wrapped form: a Header of string fields, and an OutgoingInvoice carrying
        /// buyer and supplier invoice IDs plus two envelopes. The InvoiceEnvelope's Invoice follows
        /// GetInvoice0 except for the ID, one extension agency ID, the one-argument
        /// InvoiceTypeCode, three party endpoint IDs, the payment code and payment ID, and the
        /// price currency. The AttachedDocumentEnvelope holds a document with sender and receiver
        /// parties and an attachment. That attachment's embedded binary object is built from a
        /// short string, and its external reference carries a PDF MIME code.
        /// </summary>
        private static OutgoingInvoicesData GetMojERacunInvoice0()
        {

            // Header fields are plain strings: InvoiceType holds the text 1 rather than an enum
            // value, and SupplierID is a digit string distinct from BuyerID on the outgoing
            // invoice.
            return new OutgoingInvoicesData()
            {
                Header = new HeaderDataType()
                {
                    InvoiceType = "1",
                    SupplierID = "543543543",
                },
                OutgoingInvoice = new OutgoingInvoiceDataType()
                {
                    BuyerID = "654654654654",
                    SupplierInvoiceID = "543543546776",
                    InvoiceEnvelope = new InvoiceEnvelopeDataType()
                    {
                        Invoice = new Invoice()
                        {
                            CustomizationId = new IdentifierDataType("urn:invoice.hr:ubl-2.1-customizations:FinaInvoice"),
                            ProfileID = new IdentifierDataType("P1"),
                            ID = new IdentifierDataType("0000-2-2"),
                            UBLVersion = new IdentifierDataType("2.1"),
                            UBLExtensions = new List<UBLExtensionType>()
                    {
                        new UBLExtensionType()
                        {
                            // This extension matches GetInvoice0's except that ExtensionAgencyID
                            // repeats the text of ID and the URIs.
                            ID = new IdentifierDataType("fdsfdsfds"),
                            Name = "fdsfdsfds",
                            ExtensionAgencyID = new IdentifierDataType("fdsfdsfds"),
                            ExtensionAgencyName = "gfdgfd",
                            ExtensionAgencyURI = new IdentifierDataType("fdsfdsfds"),
                            ExtensionReasonCode = "jhgjhg",
                            ExtensionReason = "hgfhgf",
                            ExtensionURI = new IdentifierDataType("fdsfdsfds"),
                            ExtensionVersionID = new IdentifierDataType("fdsfdsfds"),
                        }
                    },
                            CopyIndicator = false,
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now,
                            Notes = new List<string>() { "Napomena 1", "Napomena 2" },
                            TaxPointDate = DateTime.Now,
                            DueDate = DateTime.Now,
                            TaxCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                            PaymentAlternativeCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                            PaymentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                            PricingCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                            AllowanceCharges = new List<AllowanceChargeType>()
                    {
                        new AllowanceChargeType()
                        {
                            // The document-level allowance, including its 10 percent tax category,
                            // is copied unchanged from GetInvoice0.
                            ID = new IdentifierDataType("fdgsfd"),
                            AccountingCost = "gfgf",
                            BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                            Amount = new AmountDataType(100, CurrencyDataType.HRK),
                            ChargeIndicator = false,
                            MultiplierFactorNumeric = 0.5,
                            AllowanceChargeReasonCode = new CodeDataType(AllowanceChargeDataType.AcceptanceCommission),
                            AllowanceChargeReasons = new List<string>(){"gfgfdgf", "fdsgfdgf" },
                            TaxCategories = new List<TaxCategoryType>()
                            {
                                new TaxCategoryType()
                                {
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    Name = "fdfd",
                                    Percent = 10,
                                    TaxExemptionReason = "gfdgfd",
                                    TaxExemptionReasonCode = "gfdgfd",
                                    TaxScheme = new TaxSchemeType()
                                    {
                                        ID = new IdentifierDataType("VAT"),
                                        Name = "gfdgfd"
                                    }
                                }
                            }
                        }
                    },
                            AdditionalDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            // The reference lists repeat GetInvoice0's values, but each is again a
                            // fresh list, so the nested invoice shares no object with the
                            // top-level sample.
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            ContractDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            DespatchDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            OriginatorDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            ReceiptDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            StatementDocumentReferences = new List<DocumentReferenceType>(){
                        new DocumentReferenceType()
                        {
                            ID = new IdentifierDataType("fdgdgf"),
                            IssueDate = DateTime.Now,
                            IssueTime = DateTime.Now
                        }
                    },
                            BuyerReference = "gfhgf",
                            BillingReferences = new List<BillingReferenceType>()
                    {
                        new BillingReferenceType()
                        {
                            // The billing reference has all seven slots set to one ID, as in
                            // GetInvoice0.
                            InvoiceDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            CreditNoteDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            AdditionalDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            DebitNoteDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            ReminderDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            SelfBilledCreditNoteDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                            SelfBilledInvoiceDocumentReference = new DocumentReferenceType(){
                                ID = new IdentifierDataType("fdgdgf")
                            },
                        }
                    },
                            OrderReference = new OrderReferenceType()
                            {
                                ID = new IdentifierDataType("fdsfdsfds"),
                                CopyIndicator = false,
                                IssueDate = DateTime.Now,
                                SalesOrderID = new IdentifierDataType("fdsfdsfds")
                            },
                            ProjectReferences = new List<ProjectReferenceType>()
                    {
                        new ProjectReferenceType()
                        {
                            // InvoiceTypeCode a few lines down uses the one-argument CodeDataType
                            // form, while GetInvoice0 also passes a code list name and a third
                            // string. DocumentCurrencyCode keeps the three-argument form in both.
                            ID = new IdentifierDataType("fdsfdsfds"),
                            IssueDate = DateTime.Now
                        }
                    },
                            AccountingCost = "cost",
                            DocumentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                            InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice),
                            LineCountNumeric = 2,
                            AccountingCustomerParty = new CustomerPartyType()
                            {
                                Party = new PartyType()
                                {
                                    EndpointID = new IdentifierDataType("fdsfdsfds"),
                                    PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The customer's endpoint keeps GetInvoice0's text. The
                                    // supplier, payee and tax representative below switch to digit
                                    // strings that differ from each other.
                                    Name = "gfdgfd"
                                }
                            },
                                    PostalAddress = new AddressType()
                                    {
                                        StreetName = "fdgfd",
                                        CityName = "gfdgfd",
                                        AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        Line = "Line 1"
                                    }
                                },
                                        AdditionalStreetName = "gfdgfd",
                                        CountrySubentity = "gfdgfd",
                                        PostalZone = "40000",
                                        Country = new CountryType()
                                        {
                                            IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                            Name = "Hrvatska"
                                        }
                                    },
                                    PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                                    Contact = new ContactType()
                                    {
                                        Name = "gfdgfd",
                                        ElectronicMail = "emafd@engfd.hr",
                                        Telephone = "65654654",
                                        Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                                    },
                                    PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds"),
                                    RegistrationName = "gfgdf",
                                    CompanyLegalForm = "gfdgfd"
                                }
                            },
                                    PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds")
                                }
                            }
                                }
                            },
                            AccountingSupplierParty = new SupplierPartyType()
                            {
                                Party = new PartyType()
                                {
                                    EndpointID = new IdentifierDataType("56475676"),
                                    PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The supplier's EndpointID just above is a digit string; the
                                    // remaining supplier fields match GetInvoice0's supplier.
                                    Name = "gfdgfd"
                                }
                            },
                                    PostalAddress = new AddressType()
                                    {
                                        StreetName = "fdgfd",
                                        CityName = "gfdgfd",
                                        AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        Line = "Line 1"
                                    }
                                },
                                        AdditionalStreetName = "gfdgfd",
                                        CountrySubentity = "gfdgfd",
                                        PostalZone = "40000",
                                        Country = new CountryType()
                                        {
                                            IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                            Name = "Hrvatska"
                                        }
                                    },
                                    PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                                    Contact = new ContactType()
                                    {
                                        Name = "gfdgfd",
                                        ElectronicMail = "emafd@engfd.hr",
                                        Telephone = "65654654",
                                        Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                                    },
                                    PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds"),
                                    RegistrationName = "gfgdf",
                                    CompanyLegalForm = "gfdgfd"
                                }
                            },
                                    PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds")
                                }
                            }
                                }
                            },
                            PayeeParty = new PartyType()
                            {
                                EndpointID = new IdentifierDataType("43654365"),
                                PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The payee is again a bare PartyType, with its own
                                    // digit-string EndpointID.
                                    Name = "gfdgfd"
                                }
                            },
                                PostalAddress = new AddressType()
                                {
                                    StreetName = "fdgfd",
                                    CityName = "gfdgfd",
                                    AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        Line = "Line 1"
                                    }
                                },
                                    AdditionalStreetName = "gfdgfd",
                                    CountrySubentity = "gfdgfd",
                                    PostalZone = "40000",
                                    Country = new CountryType()
                                    {
                                        IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                        Name = "Hrvatska"
                                    }
                                },
                                PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                                Contact = new ContactType()
                                {
                                    Name = "gfdgfd",
                                    ElectronicMail = "emafd@engfd.hr",
                                    Telephone = "65654654",
                                    Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                                },
                                PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds"),
                                    RegistrationName = "gfgdf",
                                    CompanyLegalForm = "gfdgfd"
                                }
                            },
                                PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds")
                                }
                            }
                            },
                            TaxRepresentativeParty = new PartyType()
                            {
                                EndpointID = new IdentifierDataType("7897548354"),
                                PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The tax representative has a third distinct digit-string
                                    // EndpointID; the rest of the party matches the payee.
                                    Name = "gfdgfd"
                                }
                            },
                                PostalAddress = new AddressType()
                                {
                                    StreetName = "fdgfd",
                                    CityName = "gfdgfd",
                                    AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        Line = "Line 1"
                                    }
                                },
                                    AdditionalStreetName = "gfdgfd",
                                    CountrySubentity = "gfdgfd",
                                    PostalZone = "40000",
                                    Country = new CountryType()
                                    {
                                        IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                        Name = "Hrvatska"
                                    }
                                },
                                PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                                Contact = new ContactType()
                                {
                                    Name = "gfdgfd",
                                    ElectronicMail = "emafd@engfd.hr",
                                    Telephone = "65654654",
                                    Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                                },
                                PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds"),
                                    RegistrationName = "gfgdf",
                                    CompanyLegalForm = "gfdgfd"
                                }
                            },
                                PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("fdsfdsfds")
                                }
                            }
                            },
                            LegalMonetaryTotal = new MonetaryTotalType()
                            {
                                LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                AllowanceTotalAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                ChargeTotalAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                PayableAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                PayableRoundingAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                PrepaidAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxExclusiveAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxInclusiveAmount = new AmountDataType(0, CurrencyDataType.HRK)
                            },
                            PaymentMeans = new List<PaymentMeansType>()
                    {
                        new PaymentMeansType()
                        {
                            // Payment means as in GetInvoice0, but with
                            // AutomatedClearingHouseCredit instead of the debit code and a shorter
                            // payment ID, so the two invoices between them cover both codes.
                            PaymentID = new List<IdentifierDataType>(){new IdentifierDataType("gfdgf") },
                            PaymentMeansCode = new CodeDataType(PaymentMeansCodeDataType.AutomatedClearingHouseCredit),
                            CardAccount = new CardAccountType()
                            {
                                PrimaryAccountNumberID = new IdentifierDataType("543543543543"),
                                ExpiryDate = DateTime.Now.AddDays(600),
                                CV2ID = new IdentifierDataType("545"),
                                HolderName = "Vlasnik kartice"
                            },
                            InstructionNotes = new List<string>(){"Napomena 1", "Napomena 2" },
                            PayeeFinancialAccount = new FinancialAccountType()
                            {
                                ID = new IdentifierDataType("fdgdgf"),
                                Name = "gfgf",
                                FinancialInstitutionBranch = new BranchType()
                                {
                                    ID = new IdentifierDataType("fdgsfd"),
                                    Name = "gfgfg"
                                }
                            }
                        }
                    },
                            PaymentTerms = new List<PaymentTermsType>()
                    {
                        new PaymentTermsType()
                        {
                            // Payment terms notes match GetInvoice0.
                            Notes = new List<string>(){"Uvjeti plaćanja 1", "Uvjeti plaćanja 2" }
                        }
                    },
                            Deliveries = new List<DeliveryType>() {
                        new DeliveryType()
                        {
                            // The delivery, delivery terms and invoice period repeat GetInvoice0,
                            // including the 10 and 20 day offsets from construction time.
                            ActualDeliveryDate = DateTime.Now,
                            DeliveryLocation = new LocationType()
                            {
                                ID = new IdentifierDataType("fdgdgf"),
                                Descriptions = new List<string>(){"gfdgfd", "gfdgfd" }
                            },
                            DeliveryParty = new PartyType()
                            {
                                EndpointID = new IdentifierDataType("fdsfdsfds"),
                                PartyNames = new List<PartyNameType>()
                                {
                                    new PartyNameType()
                                    {
                                        // The delivery party's values, including its text
                                        // EndpointID, match GetInvoice0's delivery party.
                                        Name = "gfdgfd"
                                    }
                                },
                                PostalAddress = new AddressType()
                                {
                                    StreetName = "fdgfd",
                                    CityName = "gfdgfd",
                                    AddressLines = new List<AddressLineType>()
                                    {
                                        new AddressLineType()
                                        {
                                            Line = "Line 1"
                                        }
                                    },
                                    AdditionalStreetName = "gfdgfd",
                                    CountrySubentity = "gfdgfd",
                                    PostalZone = "40000",
                                    Country = new CountryType()
                                    {
                                        IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                        Name = "Hrvatska"
                                    }
                                },
                                PartyIdentifications = new List<PartyIdentificationType>()
                                {
                                    new PartyIdentificationType()
                                    {
                                        ID = "gfdgfd"
                                    }
                                },
                                Contact = new ContactType()
                                {
                                    Name = "gfdgfd",
                                    ElectronicMail = "emafd@engfd.hr",
                                    Telephone = "65654654",
                                    Notes = new List<string>(){"gfdgfd", "gfdgfd"}
                                },
                                PartyLegalEntities = new List<PartyLegalEntityType>()
                                {
                                    new PartyLegalEntityType()
                                    {
                                        CompanyID = new IdentifierDataType("fdsfdsfds"),
                                        RegistrationName = "gfgdf",
                                        CompanyLegalForm = "gfdgfd"
                                    }
                                },
                                PartyTaxSchemes = new List<PartyTaxSchemeType>()
                                {
                                    new PartyTaxSchemeType()
                                    {
                                        CompanyID = new IdentifierDataType("fdsfdsfds")
                                    }
                                }
                            }
                        }
                    },
                            DeliveryTerms = new DeliveryTermsType()
                            {
                                ID = new IdentifierDataType("fdgdgf"),
                                SpecialTerms = new List<string>(){"gfdgfd", "gfdgfd" },
                                LossRisk = new List<string>(){"gfgfd", "gfdgfd", "gfdgfd" }
                            },
                            InvoicePeriod = new PeriodType()
                            {
                                StartDate = DateTime.Now.AddDays(10),
                                EndDate = DateTime.Now.AddDays(20)
                            },
                            TaxTotals = new List<TaxTotalType>()
                    {
                        new TaxTotalType()
                        {
                            // The tax total is the same single zero-amount total as in
                            // GetInvoice0.
                            TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                            TaxSubtotal = new List<TaxSubTotalType>()
                            {
                                new TaxSubTotalType()
                                {
                                    // Same subtotal arithmetic as in GetInvoice0: 0 taxable at 25
                                    // percent gives 0 tax.
                                    TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                    TaxableAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                    TaxCategory = new TaxCategoryType()
                                    {
                                        ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                        Percent = 25d,
                                        TaxScheme = new TaxSchemeType()
                                        {
                                            ID = new IdentifierDataType("VAT"),
                                            Name = "VAT"
                                        }
                                    }
                                }
                            }
                        }
                    },
                            InvoiceLines = new List<InvoiceLineType>()
                    {
                        new InvoiceLineType()
                        {
                            // This line matches GetInvoice0's first line except that PriceAmount
                            // is built with CurrencyDataType.None. That is the only AmountDataType
                            // in this file not in HRK.
                            ID = new IdentifierDataType("1"),
                            InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                            AccountingCost = "cost",
                            LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                            Notes = new List<string>(){"Napomena 1", "Napomena 2" },
                            Price = new PriceType()
                            {
                                PriceAmount = new AmountDataType(0, CurrencyDataType.None),
                                BaseQuantity = new QuantityDataType(1, UnitDataType.Piece),
                                AllowanceCharges = new List<AllowanceChargeType>()
                                {
                                    new AllowanceChargeType()
                                    {
                                        // The price-level entry again leaves ChargeIndicator and
                                        // reasons unassigned.
                                        MultiplierFactorNumeric = 0.4,
                                        BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                        Amount = new AmountDataType(100, CurrencyDataType.HRK)
                                    }
                                }
                            },
                            Item = new ItemType()
                            {
                                Name = "Naziv artikla 1",
                                PackQuantity = new QuantityDataType(1, UnitDataType.Piece),
                                Descriptions = new List<string>(){"Opis 1", "Opis 2" },
                                StandardItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 1",
                                    ExtendedID = "Šifra 1 - extended"
                                },
                                BuyersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 2",
                                    ExtendedID = "Šifra 2 - extended"
                                },
                                SellersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 3",
                                    ExtendedID = "Šifra 3 - extended"
                                },
                                ManufacturersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 4",
                                    ExtendedID = "Šifra 4 - extended"
                                },
                                ClassifiedTaxCategories = new List<TaxCategoryType>()
                                {
                                    new TaxCategoryType()
                                    {
                                        // The item tax category is 25 percent standard rate with a
                                        // VAT scheme ID only.
                                        ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                        Percent = 25,
                                        TaxScheme = new TaxSchemeType()
                                        {
                                            ID = new IdentifierDataType("VAT")
                                        }
                                    }
                                },
                                AdditionalItemProperties = new List<ItemPropertyDataType>()
                                {
                                    new ItemPropertyDataType()
                                    {
                                        Id = "1",
                                        Name = "Property1",
                                        Value = "Value1"
                                    },
                                    new ItemPropertyDataType()
                                    {
                                        Id = "2",
                                        Name = "Property2",
                                        Value = "Value2"
                                    }
                                }
                            }
                            ,
                            AllowanceCharges = new List<AllowanceChargeType>()
                            {
                                new AllowanceChargeType()
                                {
                                    // The line-level pair again holds one entry with
                                    // ChargeIndicator false and one with true.
                                    MultiplierFactorNumeric = 0.5,
                                    BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                    Amount = new AmountDataType(100, CurrencyDataType.HRK),
                                    ChargeIndicator = false,
                                    AllowanceChargeReasons = new List<string>(){"Popust 1" },
                                    AccountingCost = "gfgf"
                                },
                                new AllowanceChargeType()
                                {
                                    MultiplierFactorNumeric = 0.5,
                                    BaseAmount = new AmountDataType(100, CurrencyDataType.HRK),
                                    Amount = new AmountDataType(100, CurrencyDataType.HRK),
                                    ChargeIndicator = true,
                                    AllowanceChargeReasons = new List<string>(){"Trošak 1" },
                                    AccountingCost = "mghkgh"
                                }
                            }
                        },
                        new InvoiceLineType()
                        {
                            ID = new IdentifierDataType("2"),
                            InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                            AccountingCost = "cost",
                            LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                            Notes = new List<string>(){"Napomena 1", "Napomena 2" },
                            Item = new ItemType()
                            {
                                Name = "Naziv artikla 2",
                                PackQuantity = new QuantityDataType(1, UnitDataType.Piece),
                                Descriptions = new List<string>(){"Opis 1", "Opis 2" },
                                StandardItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 1",
                                    ExtendedID = "Šifra 1 - extended"
                                },
                                BuyersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 2",
                                    ExtendedID = "Šifra 2 - extended"
                                },
                                SellersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 3",
                                    ExtendedID = "Šifra 3 - extended"
                                },
                                ManufacturersItemIdentification = new ItemIdentificationDataType()
                                {
                                    Id = "Šifra 4",
                                    ExtendedID = "Šifra 4 - extended"
                                },
                                ClassifiedTaxCategories = new List<TaxCategoryType>()
                                {
                                    new TaxCategoryType()
                                    {
                                        // As in GetInvoice0, the second line has no Price and no
                                        // line-level allowances, and its item differs from the
                                        // first only in Name.
                                        ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                        Percent = 25,
                                        TaxScheme = new TaxSchemeType()
                                        {
                                            ID = new IdentifierDataType("VAT")
                                        }
                                    }
                                },
                                AdditionalItemProperties = new List<ItemPropertyDataType>()
                                {
                                    new ItemPropertyDataType()
                                    {
                                        // Item properties repeat Id 1 and 2 as on the first line.
                                        Id = "1",
                                        Name = "Property1",
                                        Value = "Value1"
                                    },
                                    new ItemPropertyDataType()
                                    {
                                        Id = "2",
                                        Name = "Property2",
                                        Value = "Value2"
                                    }
                                }
                            }
                        }
                    }
                        }
                    },
                AttachedDocumentEnvelope = new AttachedDocumentEnvelopeDataType()
                {
                    AttachedDocument = new AttachmentDocument()
                    {
                        Id = "gfdgfd",
                        CustomizationID = "gfdgfdf",
                        IssueDate = DateTime.Now,
                        IssueTime = DateTime.Now,
                        ProfileID = "P1",
                        UBLVersionID = "2.1",
                        ParentDocumentID = "gfdgfd",
                        Notes = new List<string>(){"fdsfds", "vjhgjhg" },
                        SenderParty = new PartyType()
                        {
                            EndpointID = new IdentifierDataType("fdsfd"),
                            PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // Id, CustomizationID, ProfileID, UBLVersionID and
                                    // ParentDocumentID in the attached document header just above
                                    // are plain strings, not IdentifierDataType as on Invoice. The
                                    // sender party fills the same seven sections as the invoice
                                    // parties, with its own text values.
                                    Name = "gfdgfdgfd"
                                }
                            },
                            PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfdgfd"
                                }
                            },
                            PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fgdgfdgfd"),
                                    CompanyLegalForm = "fdsfdsfds",
                                    RegistrationName = "hgfhg"
                                }
                            },
                            PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    // The sender's tax-scheme CompanyID differs from its
                                    // legal-entity CompanyID, whereas each invoice party holds one
                                    // text in both.
                                    CompanyID = new IdentifierDataType("VATgfhg")
                                }
                            },
                            Contact = new ContactType()
                            {
                                ElectronicMail = "gfgfd",
                                Name = "gfdgfd",
                                Telephone = "9784453",
                                Notes = new List<string>(){"fdsfd", "gfdgfdgf"}
                            },
                            PostalAddress = new AddressType()
                            {
                                StreetName = "gfdgfd",
                                AdditionalStreetName = "gfdgfd",
                                CityName = "ghfhgfgh",
                                PostalZone = "543543",
                                AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        // The sender's postal zone has six digits and its country
                                        // name differs from the invoice parties' name, while the
                                        // country code is still the Croatia enum value.
                                        Line = "fdsgfd"
                                    }
                                },
                                CountrySubentity = "gfdgfd",
                                Country = new CountryType()
                                {
                                    IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                    Name = "gfdgfdgfd"
                                }
                            }
                        },
                        ReceiverParty = new PartyType()
                        {
                            EndpointID = new IdentifierDataType("fd5437657sfd"),
                            PartyNames = new List<PartyNameType>()
                            {
                                new PartyNameType()
                                {
                                    // The receiver party mirrors the sender's structure with
                                    // different text values, while the telephone and the Croatia
                                    // country code are the same as the sender's.
                                    Name = "gfd765765gfdgfd"
                                }
                            },
                            PartyIdentifications = new List<PartyIdentificationType>()
                            {
                                new PartyIdentificationType()
                                {
                                    ID = "gfd7655gfd"
                                }
                            },
                            PartyLegalEntities = new List<PartyLegalEntityType>()
                            {
                                new PartyLegalEntityType()
                                {
                                    CompanyID = new IdentifierDataType("fgd7657gfdgfd"),
                                    CompanyLegalForm = "fdsf6576dsfds",
                                    RegistrationName = "hgf765hg"
                                }
                            },
                            PartyTaxSchemes = new List<PartyTaxSchemeType>()
                            {
                                new PartyTaxSchemeType()
                                {
                                    CompanyID = new IdentifierDataType("VA765T765gfhg")
                                }
                            },
                            Contact = new ContactType()
                            {
                                ElectronicMail = "gfgfjhghd",
                                Name = "gfjhgjhgdgfd",
                                Telephone = "9784453",
                                Notes = new List<string>(){"fdjhgjsfd", "gfdggfdgf"}
                            },
                            PostalAddress = new AddressType()
                            {
                                StreetName = "gfdgjhgfd",
                                AdditionalStreetName = "gfdjhggfd",
                                CityName = "ghfjhghgfgh",
                                PostalZone = "565443543",
                                AddressLines = new List<AddressLineType>()
                                {
                                    new AddressLineType()
                                    {
                                        // The receiver's postal zone is nine characters long,
                                        // unlike the five-digit zones on the invoice parties;
                                        // nothing in this code checks postal zone length.
                                        Line = "fdhgfsgfd"
                                    }
                                },
                                CountrySubentity = "gkjhfdgfd",
                                Country = new CountryType()
                                {
                                    IdentificationCode = new CodeDataType(CountryDataType.Croatia),
                                    Name = "gfddswgfdgfd"
                                }
                            }
                        },
                        Attachment = new AttachmentType()
                        {
                            EmbeddedDocumentBinaryObject = new BinaryObjectDataType("fdsfds"),
                            ExternalReference = new ExternalReferenceType()
                            {
                                Descriptions = new List<string>(){"fdsgfdgfd" }, 
                                FileName = "gfdgfd", 
                                URI = new IdentifierDataType("gfdgfdgf"),
                                MimeCode = new CodeDataType(MimeCodeDataType.PDF)
                            }
                        }
                    }
                }
                }
            };
        }
        /// <summary>
        /// Builds a sparse invoice with header IDs, dates, type and currency codes, notes, the two
        /// accounting parties, monetary totals, one tax total and two lines. It does not assign
        /// ProfileID, extensions, references, payee, tax representative, payment, delivery or
        /// invoice period, so code reading those gets the model's defaults.
        /// </summary>
        private static Invoice GetInvoice1()
        {
            // DueDate is a fixed calendar date while IssueDate and IssueTime come from the clock,
            // so the order of issue and due dates depends on when the class is initialized. Each
            // note follows one pattern: a value, a hash sign, a label, and a closing hash sign.
            return new Invoice()
            {
                UBLVersion = new IdentifierDataType("2.1"),
                CustomizationId = new IdentifierDataType("urn:invoice.hr:ubl-2.1-customizations:FinaInvoice"),
                ID = new IdentifierDataType("0001-1-1"),
                IssueDate = DateTime.Now,
                IssueTime = DateTime.Now,
                DueDate = new DateTime(2018, 11, 16),
                InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice),
                DocumentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                Notes = new List<string>(){ "10#Oznaka operatera#", "11:00:00#Vrijeme izdavanja#", "Ime Prezime#Odgovorna osoba#"},
                AccountingSupplierParty = new SupplierPartyType(){
                    Party = new PartyType(){
                        PartyLegalEntities = new List<PartyLegalEntityType>(){
                            new PartyLegalEntityType(){
                                // The supplier carries only a legal entity, a country code and one
                                // identification, with no endpoint, name, contact or tax scheme.
                                CompanyID = new IdentifierDataType("12345678910"),
                                RegistrationName = "Tvrtka d.o.o."
                            }
                        },
                        PostalAddress = new AddressType(){
                            Country = new CountryType(){
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia)
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>(){
                            new PartyIdentificationType(){
                                ID = "32432432432"
                            }
                        }
                    }
                },
                AccountingCustomerParty = new CustomerPartyType(){
                    Party = new PartyType(){
                        PartyLegalEntities = new List<PartyLegalEntityType>(){
                            new PartyLegalEntityType(){
                                // The customer uses the same CompanyID and identification text as
                                // the supplier; only RegistrationName differs between the two
                                // legal entities.
                                CompanyID = new IdentifierDataType("12345678910"),
                                RegistrationName = "Tvrtka 2 d.o.o."
                            }
                        },
                        PostalAddress = new AddressType(){
                            Country = new CountryType(){
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia)
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>(){
                            new PartyIdentificationType(){
                                // The customer also sets an AccountingContact, holding only an
                                // e-mail, on the CustomerPartyType itself rather than inside
                                // Party; the supplier has no such contact.
                                ID = "32432432432"
                            }
                        }
                    },
                    AccountingContact = new ContactType(){
                        ElectronicMail = "email@email.hr"
                    }
                },
                LegalMonetaryTotal = new MonetaryTotalType(){
                    LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                    TaxExclusiveAmount =  new AmountDataType(0, CurrencyDataType.HRK),
                    TaxInclusiveAmount =  new AmountDataType(0, CurrencyDataType.HRK),
                    PayableAmount =  new AmountDataType(0, CurrencyDataType.HRK)
                },
                TaxTotals = new List<TaxTotalType>(){
                    new TaxTotalType(){
                        // LegalMonetaryTotal just above sets four amounts, all zero. The tax
                        // figures are written directly: TaxAmount 50 against TaxableAmount 200 is
                        // one quarter, or 25 percent, although the category sets no Percent. The
                        // total's 50 equals its single subtotal's TaxAmount.
                        TaxAmount = new AmountDataType(50, CurrencyDataType.HRK),
                        TaxSubtotal = new List<TaxSubTotalType>(){
                            new TaxSubTotalType(){
                                TaxableAmount = new AmountDataType(200, CurrencyDataType.HRK),
                                TaxAmount= new AmountDataType(50, CurrencyDataType.HRK),
                                TaxCategory = new TaxCategoryType(){
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    TaxScheme = new TaxSchemeType(){
                                        ID = new IdentifierDataType("VAT")
                                    }
                                }
                            }
                        }
                    }
                },
                InvoiceLines = new List<InvoiceLineType>(){
                    new InvoiceLineType(){
                        // Lines hold literal values, and nothing here multiplies quantity by
                        // price. This line has quantity 1 at price 50 and the second has quantity
                        // 4 at price 25, while LineExtensionAmount is written as 0 on both. The
                        // item tax categories carry only the standard-rate code, with no percent
                        // or scheme.
                        ID = new IdentifierDataType("1"),
                        InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Item = new ItemType(){
                            Name = "Stavka 1",
                            ClassifiedTaxCategories = new List<TaxCategoryType>(){
                                new TaxCategoryType(){
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate)
                                }
                            }
                        },
                        Price = new PriceType(){
                            PriceAmount = new AmountDataType(50, CurrencyDataType.HRK)
                        }
                    },
                    new InvoiceLineType(){
                        ID = new IdentifierDataType("2"),
                        InvoicedQuantity = new QuantityDataType(4, UnitDataType.Piece),
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Item = new ItemType(){
                            Name = "Stavka 2",
                            ClassifiedTaxCategories = new List<TaxCategoryType>(){
                                new TaxCategoryType(){
                                     // Same bare standard-rate category as on the first line.
                                     ID = new CodeDataType(TaxCategoryDataType.StandardRate)
                                }
                            }
                        },
                        Price = new PriceType(){
                            PriceAmount = new AmountDataType(25, CurrencyDataType.HRK)
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Builds the same shape as GetInvoice1 with ID 0002-1-1 and every amount set to zero:
        /// totals, tax total, tax subtotal, line extensions and prices. Quantities stay at 1 and 4
        /// pieces, so zero prices meet non-zero quantities.
        /// </summary>
        private static Invoice GetInvoice2()
        {
            // The header, due date and notes are identical to GetInvoice1 apart from ID.
            return new Invoice()
            {
                UBLVersion = new IdentifierDataType("2.1"),
                CustomizationId = new IdentifierDataType("urn:invoice.hr:ubl-2.1-customizations:FinaInvoice"),
                ID = new IdentifierDataType("0002-1-1"),
                IssueDate = DateTime.Now,
                IssueTime = DateTime.Now,
                DueDate = new DateTime(2018, 11, 16),
                InvoiceTypeCode = new CodeDataType(InvoiceTypeCodeDataType.CommercialInvoice),
                DocumentCurrencyCode = new CodeDataType(CurrencyDataType.HRK, "ISO 4217 Alpha", "5"),
                Notes = new List<string>(){ "10#Oznaka operatera#", "11:00:00#Vrijeme izdavanja#", "Ime Prezime#Odgovorna osoba#"},
                AccountingSupplierParty = new SupplierPartyType(){
                    Party = new PartyType(){
                        PartyLegalEntities = new List<PartyLegalEntityType>(){
                            new PartyLegalEntityType(){
                                // The party blocks repeat GetInvoice1 exactly, with supplier and
                                // customer again sharing CompanyID and identification text.
                                CompanyID = new IdentifierDataType("12345678910"),
                                RegistrationName = "Tvrtka d.o.o."
                            }
                        },
                        PostalAddress = new AddressType(){
                            Country = new CountryType(){
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia)
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>(){
                            new PartyIdentificationType(){
                                ID = "32432432432"
                            }
                        }
                    }
                },
                AccountingCustomerParty = new CustomerPartyType(){
                    Party = new PartyType(){
                        PartyLegalEntities = new List<PartyLegalEntityType>(){
                            new PartyLegalEntityType(){
                                CompanyID = new IdentifierDataType("12345678910"),
                                RegistrationName = "Tvrtka 2 d.o.o."
                            }
                        },
                        PostalAddress = new AddressType(){
                            Country = new CountryType(){
                                IdentificationCode = new CodeDataType(CountryDataType.Croatia)
                            }
                        },
                        PartyIdentifications = new List<PartyIdentificationType>(){
                            new PartyIdentificationType(){
                                // The AccountingContact holds the same single e-mail as in
                                // GetInvoice1.
                                ID = "32432432432"
                            }
                        }
                    },
                    AccountingContact = new ContactType(){
                        ElectronicMail = "email@email.hr"
                    }
                },
                LegalMonetaryTotal = new MonetaryTotalType(){
                    LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                    TaxExclusiveAmount =  new AmountDataType(0, CurrencyDataType.HRK),
                    TaxInclusiveAmount =  new AmountDataType(0, CurrencyDataType.HRK),
                    PayableAmount =  new AmountDataType(0, CurrencyDataType.HRK)
                },
                TaxTotals = new List<TaxTotalType>(){
                    new TaxTotalType(){
                        // The tax total and subtotal are zero. With a taxable amount of 0 any rate
                        // yields 0 tax, so the unset Percent on the category leaves the figures
                        // unchanged.
                        TaxAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        TaxSubtotal = new List<TaxSubTotalType>(){
                            new TaxSubTotalType(){
                                TaxableAmount = new AmountDataType(0, CurrencyDataType.HRK),
                                TaxAmount= new AmountDataType(0, CurrencyDataType.HRK),
                                TaxCategory = new TaxCategoryType(){
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate),
                                    TaxScheme = new TaxSchemeType(){
                                        ID = new IdentifierDataType("VAT")
                                    }
                                }
                            }
                        }
                    }
                },
                InvoiceLines = new List<InvoiceLineType>(){
                    new InvoiceLineType(){
                        // Both lines carry zero prices; nothing else on them differs from
                        // GetInvoice1's lines.
                        ID = new IdentifierDataType("1"),
                        InvoicedQuantity = new QuantityDataType(1, UnitDataType.Piece),
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Item = new ItemType(){
                            Name = "Stavka 1",
                            ClassifiedTaxCategories = new List<TaxCategoryType>(){
                                new TaxCategoryType(){
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate)
                                }
                            }
                        },
                        Price = new PriceType(){
                            PriceAmount = new AmountDataType(0, CurrencyDataType.HRK)
                        }
                    },
                    new InvoiceLineType(){
                        ID = new IdentifierDataType("2"),
                        InvoicedQuantity = new QuantityDataType(4, UnitDataType.Piece),
                        LineExtensionAmount = new AmountDataType(0, CurrencyDataType.HRK),
                        Item = new ItemType(){
                            Name = "Stavka 2",
                             ClassifiedTaxCategories = new List<TaxCategoryType>(){
                                new TaxCategoryType(){
                                    ID = new CodeDataType(TaxCategoryDataType.StandardRate)
                                }
                            }
                        },
                        Price = new PriceType(){
                            PriceAmount = new AmountDataType(0, CurrencyDataType.HRK)
                        }
                    }
                }
            };
        }
    }
}
