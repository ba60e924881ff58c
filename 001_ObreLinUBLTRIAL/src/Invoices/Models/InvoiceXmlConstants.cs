/*
 * Holds the qualified LINQ to XML names used to read and write UBL 2 Invoice documents: four
 * namespace values, then element names built by joining a namespace with a local name, then
 * unqualified attribute names, then the date and time formats for text values. Each XName is
 * computed once, when the class is first used, from the namespace fields declared above it. Code
 * elsewhere can compare elements against these shared instances instead of retyping namespace
 * strings. Several constants resolve to the same qualified name and differ only in the parent
 * element they are meant to be looked up under.
 */
using System.Xml.Linq;

namespace Milenex.Invoices.Models
{
    public static class InvoiceXmlConstants
    {
        /// <summary>
        /// The four UBL 2 namespace URIs: the Invoice document namespace for the root element,
        /// CommonBasicComponents (cbc) for leaf values, CommonAggregateComponents (cac) for
        /// elements that group children, and CommonExtensionComponents (ext) for the extension
        /// block. Static field initializers run in textual order, so these must stay above every
        /// tag built from them. Tags are computed only once, so assigning a new namespace value
        /// later leaves every existing tag unchanged.
        /// </summary>
        public static XNamespace NamespaceRoot = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        public static XNamespace NamespaceCbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        public static XNamespace NamespaceCac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        public static XNamespace NamespaceExt = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";

        /// <summary>
        /// Adding a string to an XNamespace yields an XName, here the root name Invoice in the
        /// Invoice-2 namespace. XName instances are atomized, so two constants built from the same
        /// namespace and local name are the same object and compare equal with ==.
        /// </summary>
        public static readonly XName TagRoot = NamespaceRoot + "Invoice";
        public static readonly XName TagUblVersion = NamespaceCbc + "UBLVersionID";
        public static readonly XName TagCustomizationID = NamespaceCbc + "CustomizationID";
        public static readonly XName TagProfileID = NamespaceCbc + "ProfileID";
        /// <summary>
        /// Generic cbc:ID. The same qualified name is also exposed as TagUBLExtensionId,
        /// TagDeliveryTermsId, TagDocumentReferenceId, TagOrderReferenceId,
        /// TagItemIdentificationId, TagTaxCategoryId and others, so which identifier a lookup finds
        /// depends only on the element it is called on.
        /// </summary>
        public static readonly XName TagID = NamespaceCbc + "ID";
        public static readonly XName TagCopyIndicator = NamespaceCbc + "CopyIndicator";
        public static readonly XName TagIssueDate = NamespaceCbc + "IssueDate";
        public static readonly XName TagIssueTime = NamespaceCbc + "IssueTime";
        public static readonly XName TagDueDate = NamespaceCbc + "DueDate";
        public static readonly XName TagInvoiceTypeCode = NamespaceCbc + "InvoiceTypeCode";
        /// <summary>
        /// cbc:Note has the same qualified name as TagPaymentTermNote, TagInvoiceLineNote and
        /// TagContactNote. Elements on the invoice root returns only document-level notes, while
        /// Descendants from the root would also collect line, payment-term and contact notes.
        /// </summary>
        public static readonly XName TagNote = NamespaceCbc + "Note";
        public static readonly XName TagTaxPointDate = NamespaceCbc + "TaxPointDate";
        public static readonly XName TagDocumentCurrencyCode = NamespaceCbc + "DocumentCurrencyCode";
        public static readonly XName TagTaxCurrencyCode = NamespaceCbc + "TaxCurrencyCode";
        public static readonly XName TagPricingCurrencyCode = NamespaceCbc + "PricingCurrencyCode";
        public static readonly XName TagPaymentCurrencyCode = NamespaceCbc + "PaymentCurrencyCode";
        public static readonly XName TagPaymentAlternativeCurrencyCode = NamespaceCbc + "PaymentAlternativeCurrencyCode";
        public static readonly XName TagAccountingCost = NamespaceCbc + "AccountingCost";

        public static readonly XName TagInvoicePeriod = NamespaceCac + "InvoicePeriod";
        public static readonly XName TagLegalMonetaryTotal = NamespaceCac + "LegalMonetaryTotal";
        public static readonly XName TagPaymentMeans = NamespaceCac + "PaymentMeans";
        public static readonly XName TagPaymentTerms = NamespaceCac + "PaymentTerms";
        public static readonly XName TagInvoiceLine = NamespaceCac + "InvoiceLine";
        public static readonly XName TagTaxTotal = NamespaceCac + "TaxTotal";
        public static readonly XName TagAccountingCustomerParty = NamespaceCac + "AccountingCustomerParty";
        public static readonly XName TagAccountingSupplierParty = NamespaceCac + "AccountingSupplierParty";
        public static readonly XName TagPayeeParty = NamespaceCac + "PayeeParty";
        public static readonly XName TagTaxRepresentativeParty = NamespaceCac + "TaxRepresentativeParty";
        public static readonly XName TagDelivery = NamespaceCac + "Delivery";

        /// <summary>
        /// BuyerReference is a single leaf value and so is cbc, while the other references below
        /// are cac aggregates carrying their own ID, dates or nested references.
        /// </summary>
        public static readonly XName TagBuyerReference = NamespaceCbc + "BuyerReference";
        public static readonly XName TagOrderReference = NamespaceCac + "OrderReference";
        public static readonly XName TagBillingReference = NamespaceCac + "BillingReference";
        public static readonly XName TagDespatchDocumentReference = NamespaceCac + "DespatchDocumentReference";
        public static readonly XName TagReceiptDocumentReference = NamespaceCac + "ReceiptDocumentReference";
        public static readonly XName TagStatementDocumentReference = NamespaceCac + "StatementDocumentReference";
        public static readonly XName TagOriginatorDocumentReference = NamespaceCac + "OriginatorDocumentReference";
        public static readonly XName TagContractDocumentReference = NamespaceCac + "ContractDocumentReference";
        public static readonly XName TagAdditionalDocumentReference = NamespaceCac + "AdditionalDocumentReference";
        public static readonly XName TagProjectReference = NamespaceCac + "ProjectReference";
        /// <summary>
        /// Document-level cac:AllowanceCharge has the same qualified name as
        /// TagInvoiceLineAllowanceCharge and TagPriceAllowanceCharge. A Descendants search from the
        /// root would therefore mix document, line and price adjustments, while reading each under
        /// its own parent keeps the levels apart.
        /// </summary>
        public static readonly XName TagAllowanceCharge = NamespaceCac + "AllowanceCharge";
        public static readonly XName TagDeliveryTerms = NamespaceCac + "DeliveryTerms";

        /// <summary>
        /// The extension block mixes namespaces: UBLExtensions, UBLExtension and the Extension*
        /// members are ext elements, while each entry's ID and Name are cbc elements. A tag built
        /// with the wrong namespace variable will not match the element in a document.
        /// </summary>
        public static readonly XName TagUBLExtensions = NamespaceExt + "UBLExtensions";
        public static readonly XName TagUBLExtension = NamespaceExt + "UBLExtension";
        public static readonly XName TagUBLExtensionId = NamespaceCbc + "ID";
        public static readonly XName TagUBLExtensionName = NamespaceCbc + "Name";
        public static readonly XName TagUBLExtensionExtensionAgencyID = NamespaceExt + "ExtensionAgencyID";
        public static readonly XName TagUBLExtensionExtensionAgencyName = NamespaceExt + "ExtensionAgencyName";
        public static readonly XName TagUBLExtensionExtensionAgencyURI = NamespaceExt + "ExtensionAgencyURI";
        public static readonly XName TagUBLExtensionExtensionURI = NamespaceExt + "ExtensionURI";
        public static readonly XName TagUBLExtensionExtensionReasonCode = NamespaceExt + "ExtensionReasonCode";
        public static readonly XName TagUBLExtensionExtensionReason = NamespaceExt + "ExtensionReason";
        public static readonly XName TagUBLExtensionExtensionContent = NamespaceExt + "ExtensionContent";
        public static readonly XName TagUBLExtensionExtensionVersionID = NamespaceExt + "ExtensionVersionID";

        public static readonly XName TagDeliveryTermsId = NamespaceCbc + "ID";
        public static readonly XName TagDeliveryTermsSpecialTerms = NamespaceCbc + "SpecialTerms";
        public static readonly XName TagDeliveryTermsLossRisk = NamespaceCbc + "LossRisk";

        public static readonly XName TagDocumentReferenceId = NamespaceCbc + "ID";
        public static readonly XName TagDocumentReferenceIssueDate = NamespaceCbc + "IssueDate";
        public static readonly XName TagDocumentReferenceIssueTime = NamespaceCbc + "IssueTime";

        public static readonly XName TagProjectReferenceId = NamespaceCbc + "ID";
        public static readonly XName TagProjectReferenceIssueDate = NamespaceCbc + "IssueDate";

        // BillingReference
        public static readonly XName TagBillingReferenceInvoiceDocumentReference = NamespaceCac + "InvoiceDocumentReference";
        /// <summary>
        /// One name per kind of document a cac:BillingReference can point to.
        /// TagBillingReferenceAdditionalDocumentReference is the same qualified name as the
        /// root-level TagAdditionalDocumentReference.
        /// </summary>
        public static readonly XName TagBillingReferenceSelfBilledInvoiceDocumentReference = NamespaceCac + "SelfBilledInvoiceDocumentReference";
        public static readonly XName TagBillingReferenceCreditNoteDocumentReference = NamespaceCac + "CreditNoteDocumentReference";
        public static readonly XName TagBillingReferenceSelfBilledCreditNoteDocumentReference = NamespaceCac + "SelfBilledCreditNoteDocumentReference";
        public static readonly XName TagBillingReferenceDebitNoteDocumentReference = NamespaceCac + "DebitNoteDocumentReference";
        public static readonly XName TagBillingReferenceReminderDocumentReference = NamespaceCac + "ReminderDocumentReference";
        public static readonly XName TagBillingReferenceAdditionalDocumentReference = NamespaceCac + "AdditionalDocumentReference";

        // OrderReference
        public static readonly XName TagOrderReferenceId = NamespaceCbc + "ID";
        /// <summary>
        /// CopyIndicator, IssueDate and IssueTime here are the same qualified names as the root's
        /// TagCopyIndicator, TagIssueDate and TagIssueTime. They must be read from the
        /// OrderReference element to get the order's values rather than the invoice's own.
        /// </summary>
        public static readonly XName TagOrderReferenceSalesOrderId = NamespaceCbc + "SalesOrderID";
        public static readonly XName TagOrderReferenceCopyIndicator = NamespaceCbc + "CopyIndicator";
        public static readonly XName TagOrderReferenceIssueDate = NamespaceCbc + "IssueDate";
        public static readonly XName TagOrderReferenceIssueTime = NamespaceCbc + "IssueTime";

        // Monetary
        public static readonly XName TagLegalMonetaryTotalLineExtensionAmount = NamespaceCbc + "LineExtensionAmount";
        /// <summary>
        /// These are the amount children of cac:LegalMonetaryTotal. LineExtensionAmount has the
        /// same qualified name as TagInvoiceLineLineExtensionAmount, so the document total and each
        /// line's amount are told apart only by their parent element.
        /// </summary>
        public static readonly XName TagLegalMonetaryTotalTaxExclusiveAmount = NamespaceCbc + "TaxExclusiveAmount";
        public static readonly XName TagLegalMonetaryTotalTaxInclusiveAmount = NamespaceCbc + "TaxInclusiveAmount";
        public static readonly XName TagLegalMonetaryTotalAllowanceTotalAmount = NamespaceCbc + "AllowanceTotalAmount";
        public static readonly XName TagLegalMonetaryTotalChargeTotalAmount = NamespaceCbc + "ChargeTotalAmount";
        public static readonly XName TagLegalMonetaryTotalPrepaidAmount = NamespaceCbc + "PrepaidAmount";
        public static readonly XName TagLegalMonetaryTotalPayableRoundingAmount = NamespaceCbc + "PayableRoundingAmount";
        public static readonly XName TagLegalMonetaryTotalPayableAmount = NamespaceCbc + "PayableAmount";


        // PaymentMeans
        public static readonly XName TagPaymentMeansCode = NamespaceCbc + "PaymentMeansCode";
        /// <summary>
        /// The payment means names nest: CardAccount and PayeeFinancialAccount are cac groups
        /// holding cbc values, and FinancialInstitutionBranch sits one level deeper with its own ID
        /// and Name. Those ID and Name tags again share qualified names with each other.
        /// </summary>
        public static readonly XName TagPaymentMeansPaymentID = NamespaceCbc + "PaymentID";
        public static readonly XName TagPaymentMeansInstructionNote = NamespaceCbc + "InstructionNote";
        public static readonly XName TagPaymentMeansCardAccount = NamespaceCac + "CardAccount";
        public static readonly XName TagCardAccountPrimaryAccountNumberID = NamespaceCbc + "PrimaryAccountNumberID";
        public static readonly XName TagCardAccountHolderName = NamespaceCbc + "HolderName";
        public static readonly XName TagCardAccountExpiryDate = NamespaceCbc + "ExpiryDate";
        public static readonly XName TagCardAccountCV2ID = NamespaceCbc + "CV2ID";
        public static readonly XName TagCardAccountPayeeFinancialAccount = NamespaceCac + "PayeeFinancialAccount";
        public static readonly XName TagFinancialAccountId = NamespaceCbc + "ID";
        public static readonly XName TagFinancialAccountName = NamespaceCbc + "Name";
        public static readonly XName TagFinancialAccountFinancialInstitutionBranch = NamespaceCac + "FinancialInstitutionBranch";
        public static readonly XName TagBranchId = NamespaceCbc + "ID";
        public static readonly XName TagBranchName = NamespaceCbc + "Name";
        
        // Period
        public static readonly XName TagPeriodStartDate = NamespaceCbc + "StartDate";
        /// <summary>
        /// Children of a period element such as cac:InvoicePeriod. Date and time are held in
        /// separate cbc elements rather than one combined timestamp.
        /// </summary>
        public static readonly XName TagPeriodEndDate = NamespaceCbc + "EndDate";
        public static readonly XName TagPeriodStartTime = NamespaceCbc + "StartTime";
        public static readonly XName TagPeriodEndTime = NamespaceCbc + "EndTime";

        // PaymentTerms
        public static readonly XName TagPaymentTermNote = NamespaceCbc + "Note";

        // Invoice line
        public static readonly XName TagInvoiceLineId = NamespaceCbc + "ID";
        public static readonly XName TagInvoiceLineNote = NamespaceCbc + "Note";
        /// <summary>
        /// InvoicedQuantity is a cbc quantity. In UBL its unit is carried in the unitCode
        /// attribute, named by AttributeUnitCode, rather than in the element text.
        /// </summary>
        public static readonly XName TagInvoiceLineInvoicedQuantity = NamespaceCbc + "InvoicedQuantity";
        public static readonly XName TagInvoiceLineLineExtensionAmount = NamespaceCbc + "LineExtensionAmount";
        public static readonly XName TagInvoiceLineAccountingCost = NamespaceCbc + "AccountingCost";

        /// <summary>
        /// These are the aggregate children of each cac:InvoiceLine: the item, line-level
        /// allowances or charges, and the price.
        /// </summary>
        public static readonly XName TagInvoiceLineItem = NamespaceCac + "Item";
        public static readonly XName TagInvoiceLineAllowanceCharge = NamespaceCac + "AllowanceCharge";
        public static readonly XName TagInvoiceLinePrice = NamespaceCac + "Price";

        public static readonly XName TagItemName = NamespaceCbc + "Name";
        public static readonly XName TagItemDescription = NamespaceCbc + "Description";
        public static readonly XName TagItemPackQuantity = NamespaceCbc + "PackQuantity";

        /// <summary>
        /// The four item identification kinds are different element names, but each holds the
        /// cbc:ID and cbc:ExtendedID named by TagItemIdentificationId and
        /// TagItemIdentificationExtendedId.
        /// </summary>
        public static readonly XName TagItemStandardItemIdentification = NamespaceCac + "StandardItemIdentification";
        public static readonly XName TagItemBuyersItemIdentification = NamespaceCac + "BuyersItemIdentification";
        public static readonly XName TagItemSellersItemIdentification = NamespaceCac + "SellersItemIdentification";
        public static readonly XName TagItemManufacturersItemIdentification = NamespaceCac + "ManufacturersItemIdentification";
        public static readonly XName TagItemAdditionalItemProperty = NamespaceCac + "AdditionalItemProperty";
        public static readonly XName TagItemClassifiedTaxCategory = NamespaceCac + "ClassifiedTaxCategory";

        public static readonly XName TagItemIdentificationId = NamespaceCbc + "ID";
        public static readonly XName TagItemIdentificationExtendedId = NamespaceCbc + "ExtendedID";

        public static readonly XName TagItemPropertyId = NamespaceCbc + "ID";
        public static readonly XName TagItemPropertyName = NamespaceCbc + "Name";
        public static readonly XName TagItemPropertyValue = NamespaceCbc + "Value";

        public static readonly XName TagAllowanceChargeId = NamespaceCbc + "ID";
        public static readonly XName TagAllowanceChargeChargeIndicator = NamespaceCbc + "ChargeIndicator";
        public static readonly XName TagAllowanceChargeAmount = NamespaceCbc + "Amount";
        public static readonly XName TagAllowanceChargeBaseAmount = NamespaceCbc + "BaseAmount";
        public static readonly XName TagAllowanceChargeMultiplierFactorNumeric = NamespaceCbc + "MultiplierFactorNumeric";
        public static readonly XName TagAllowanceChargeAllowanceChargeReason = NamespaceCbc + "AllowanceChargeReason";
        public static readonly XName TagAllowanceChargeAllowanceChargeReasonCode = NamespaceCbc + "AllowanceChargeReasonCode";
        public static readonly XName TagAllowanceChargeAccountingCost = NamespaceCbc + "AccountingCost";
        /// <summary>
        /// A TaxCategory under an AllowanceCharge has the same qualified name as
        /// TagTaxSubTotalTaxCategory. The TagTaxCategory names that follow match inside either one.
        /// </summary>
        public static readonly XName TagAllowanceChargeTaxCategory = NamespaceCac + "TaxCategory";
        public static readonly XName TagTaxCategoryId = NamespaceCbc + "ID";
        public static readonly XName TagTaxCategoryName = NamespaceCbc + "Name";
        public static readonly XName TagTaxCategoryPercent = NamespaceCbc + "Percent";
        public static readonly XName TagTaxCategoryTaxScheme = NamespaceCac + "TaxScheme";
        public static readonly XName TagTaxCategoryTaxExemptionReason = NamespaceCbc + "TaxExemptionReason";
        public static readonly XName TagTaxCategoryTaxExemptionReasonCode = NamespaceCbc + "TaxExemptionReasonCode";
        public static readonly XName TagTaxSchemeId = NamespaceCbc + "ID";
        public static readonly XName TagTaxSchemeName = NamespaceCbc + "Name";

        public static readonly XName TagPricePriceAmount = NamespaceCbc + "PriceAmount";
        public static readonly XName TagPriceBaseQuantity = NamespaceCbc + "BaseQuantity";
        public static readonly XName TagPriceAllowanceCharge = NamespaceCac + "AllowanceCharge";

        // TaxTotal
        public static readonly XName TagTaxTotalTaxAmount = NamespaceCbc + "TaxAmount";
        public static readonly XName TagTaxTotalTaxSubtotal = NamespaceCac + "TaxSubtotal";

        /// <summary>
        /// cbc:TaxAmount appears directly under cac:TaxTotal and again inside each cac:TaxSubtotal,
        /// under one qualified name. For a TaxTotal with two subtotals,
        /// Elements(TagTaxTotalTaxAmount) on the TaxTotal returns one amount, while Descendants
        /// returns three.
        /// </summary>
        public static readonly XName TagTaxSubTotalTaxAmount = NamespaceCbc + "TaxAmount";
        public static readonly XName TagTaxSubTotalTaxableAmount = NamespaceCbc + "TaxableAmount";
        public static readonly XName TagTaxSubTotalTaxCategory = NamespaceCac + "TaxCategory";

        /// <summary>
        /// The customer party wraps a cac:Party, which is the same qualified name as TagParty. A
        /// supplier or customer lookup must therefore start from AccountingSupplierParty or
        /// AccountingCustomerParty to reach the right party.
        /// </summary>
        public static readonly XName TagCustomerPartyParty = NamespaceCac + "Party";
        public static readonly XName TagCustomerPartyAccountingContact = NamespaceCac + "AccountingContact";

        public static readonly XName TagParty = NamespaceCac + "Party";
        /// <summary>
        /// Among the direct children of cac:Party, EndpointID is the only leaf value. The others
        /// are cac groups whose children are named in the sections that follow.
        /// </summary>
        public static readonly XName TagPartyEndpointID = NamespaceCbc + "EndpointID";
        public static readonly XName TagPartyPartyLegalEntity = NamespaceCac + "PartyLegalEntity";
        public static readonly XName TagPartyPartyName = NamespaceCac + "PartyName";
        public static readonly XName TagPartyPartyIdentification = NamespaceCac + "PartyIdentification";
        public static readonly XName TagPartyPartyTaxScheme = NamespaceCac + "PartyTaxScheme";
        public static readonly XName TagPartyContact = NamespaceCac + "Contact";
        public static readonly XName TagPartyPostalAddress = NamespaceCac + "PostalAddress";

        public static readonly XName TagContactName = NamespaceCbc + "Name";
        public static readonly XName TagContactElectronicMail = NamespaceCbc + "ElectronicMail";
        public static readonly XName TagContactTelephone = NamespaceCbc + "Telephone";
        public static readonly XName TagContactNote = NamespaceCbc + "Note";

        /// <summary>
        /// Address names are cbc values plus two cac groups: Country, whose IdentificationCode and
        /// Name follow below, and AddressLine, whose text sits in a cbc:Line child rather than
        /// directly in the element.
        /// </summary>
        public static readonly XName TagAddressStreetName = NamespaceCbc + "StreetName";
        public static readonly XName TagAddressAdditionalStreetName = NamespaceCbc + "AdditionalStreetName";
        public static readonly XName TagAddressCityName = NamespaceCbc + "CityName";
        public static readonly XName TagAddressPostalZone = NamespaceCbc + "PostalZone";
        public static readonly XName TagAddressCountrySubentity = NamespaceCbc + "CountrySubentity";
        public static readonly XName TagAddressCountry = NamespaceCac + "Country";
        public static readonly XName TagAddressAddressLine = NamespaceCac + "AddressLine";
        public static readonly XName TagAddressLineLine = NamespaceCbc + "Line";

        public static readonly XName TagCountryIdentificationCode = NamespaceCbc + "IdentificationCode";
        public static readonly XName TagCountryName = NamespaceCbc + "Name";

        public static readonly XName TagPartyNameName = NamespaceCbc + "Name";
        /// <summary>
        /// TagPartyTaxSchemeCompanyID and TagPartyLegalEntityCompanyID are the same cbc:CompanyID,
        /// told apart only by whether they are read under PartyTaxScheme or PartyLegalEntity.
        /// Likewise TagPartyNameName, TagContactName and TagCountryName are all cbc:Name.
        /// </summary>
        public static readonly XName TagPartyTaxSchemeCompanyID = NamespaceCbc + "CompanyID";
        public static readonly XName TagPartyIdentificationId = NamespaceCbc + "ID";
        public static readonly XName TagPartyLegalEntityRegistrationName = NamespaceCbc + "RegistrationName";
        public static readonly XName TagPartyLegalEntityCompanyID = NamespaceCbc + "CompanyID";
        public static readonly XName TagPartyLegalEntityCompanyLegalForm = NamespaceCbc + "CompanyLegalForm";

        // Location
        public static readonly XName TagLocationId = NamespaceCbc + "ID";
        /// <summary>
        /// ID and Description of a location element such as cac:DeliveryLocation.
        /// </summary>
        public static readonly XName TagLocationDescription = NamespaceCbc + "Description";

        // Delivery
        public static readonly XName TagDeliveryActualDeliveryDate = NamespaceCbc + "ActualDeliveryDate";
        /// <summary>
        /// Delivery holds the actual date and time as separate cbc values, and the delivery
        /// location and party as cac groups.
        /// </summary>
        public static readonly XName TagDeliveryActualDeliveryTime = NamespaceCbc + "ActualDeliveryTime";
        public static readonly XName TagDeliveryDeliveryLocation = NamespaceCac + "DeliveryLocation";
        public static readonly XName TagDeliveryDeliveryParty = NamespaceCac + "DeliveryParty";

        // Attributes
        public static readonly string AttributeListID = "listID";
        /// <summary>
        /// Attribute names are plain strings with no namespace, matching unqualified attributes. A
        /// string converts implicitly to an XName in no namespace, so these can be passed straight
        /// to XElement.Attribute.
        /// </summary>
        public static readonly string AttributeListAgencyID = "listAgencyID";
        public static readonly string AttributeSchemeID = "schemeID";
        public static readonly string AttibuteSchemeAgencyID = "schemeAgencyID";
        public static readonly string AttributeUnitCode = "unitCode";

        // Common formats

        public static readonly string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// DateFormat yields a four-digit year, month and day separated by hyphens, the xsd:date
        /// form without a zone. In TimeFormat, HH is the 24-hour clock, and ':' is the culture's
        /// time separator in .NET custom formats. Output therefore matches the xsd:time form only
        /// under a culture whose separator is a colon, such as the invariant culture. Neither
        /// format writes fractional seconds or a zone offset.
        /// </summary>
        public static readonly string TimeFormat = "HH:mm:ss";
    }
}
