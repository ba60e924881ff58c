/*
 * Models a UBL invoice as the root element, tagged MAIN "Invoice" and declaring the CBC, CAC and
 * EXT namespaces. Simple values are tagged CBC. Nested models and lists are tagged CAC, except the
 * extensions, which are tagged EXT. Codes are CodeDataType values whose text comes from each enum
 * member's UBLValue. Dates and times carry format strings, and amounts in nested models carry a
 * decimal count.
 */
using System;
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// UBL 2.1 Invoice; propertyji su poredani kao elementi u UBL shemi.
    /// </summary>
    [XmlName(XmlNamespaceType.MAIN, "Invoice")]
    [XmlNamespaces(XmlNamespaceType.CBC, XmlNamespaceType.CAC, XmlNamespaceType.EXT)]
    public class Invoice : IInvoice
    {
        /// <summary>
        /// Within Invoice, only this list sets CreateListModelElemet. Each UBLExtensionType item
        /// carries its own class-level name, UBLExtension, inside the UBLExtensions element.
        /// </summary>
        [XmlName(XmlNamespaceType.EXT, "UBLExtensions")]
        [XmlOptions(CreateListModelElemet = true)]
        public List<UBLExtensionType> UBLExtensions { get; set; }


        /// <summary>
        /// The property is named UBLVersion, but its tagged element is UBLVersionID. As an
        /// IdentifierDataType it can carry a schemeID.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "UBLVersionID")]
        public IdentifierDataType UBLVersion { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CustomizationID")]
        public IdentifierDataType CustomizationId { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ProfileID")]
        public IdentifierDataType ProfileID { get; set; }


        /// <summary>
        /// The invoice number, held as an IdentifierDataType so that a schemeID can be attached.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        /// <summary>
        /// Nullable, so an unset flag stays distinct from false.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "CopyIndicator")]
        public bool? CopyIndicator { get; set; }


        /// <summary>
        /// Only the date part is formatted. IssueTime below is a separate property that uses the
        /// time part.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "IssueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? IssueDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "IssueTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? IssueTime { get; set; }


        /// <summary>
        /// DueDate shares IssueDate's "yyyy-MM-dd" format.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "DueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? DueDate { get; set; }


        /// <summary>
        /// Text comes from the enum's UBLValue. For example,
        /// InvoiceTypeCodeDataType.CommercialInvoice carries "380", which here equals its numeric
        /// value as well.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "InvoiceTypeCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType InvoiceTypeCode { get; set; }


        /// <summary>
        /// Notes is a list, so several Note values can be held.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Note")]
        public List<string> Notes { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxPointDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? TaxPointDate { get; set; }


        /// <summary>
        /// The five currency code properties that follow are all CodeDataType tagged with
        /// ValueAttribute. Each one stands alone, and nothing here keeps them in step.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "DocumentCurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType DocumentCurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxCurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType TaxCurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PricingCurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType PricingCurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PaymentCurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType PaymentCurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PaymentAlternativeCurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType PaymentAlternativeCurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AccountingCost")]
        public string AccountingCost { get; set; }


        /// <summary>
        /// A separate settable value. Nothing here derives it from InvoiceLines.Count or keeps the
        /// two in step.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "LineCountNumeric")]
        public int? LineCountNumeric { get; set; }


        [XmlName(XmlNamespaceType.CBC, "BuyerReference")]
        public string BuyerReference { get; set; }


        /// <summary>
        /// A single PeriodType, unlike the list-valued references that follow.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "InvoicePeriod")]
        public PeriodType InvoicePeriod { get; set; }


        [XmlName(XmlNamespaceType.CAC, "OrderReference")]
        public OrderReferenceType OrderReference { get; set; }


        /// <summary>
        /// A list; each BillingReferenceType can name one document of each reference kind.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "BillingReference")]
        public List<BillingReferenceType> BillingReferences { get; set; }


        /// <summary>
        /// The six document reference lists that follow share DocumentReferenceType and differ only
        /// in their CAC names.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "DespatchDocumentReference")]
        public List<DocumentReferenceType> DespatchDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ReceiptDocumentReference")]
        public List<DocumentReferenceType> ReceiptDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "StatementDocumentReference")]
        public List<DocumentReferenceType> StatementDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "OriginatorDocumentReference")]
        public List<DocumentReferenceType> OriginatorDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ContractDocumentReference")]
        public List<DocumentReferenceType> ContractDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AdditionalDocumentReference")]
        public List<DocumentReferenceType> AdditionalDocumentReferences { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ProjectReference")]
        public List<ProjectReferenceType> ProjectReferences { get; set; }


        /// <summary>
        /// Supplier and customer use their own types, while the payee and tax representative below
        /// use PartyType directly.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "AccountingSupplierParty")]
        public SupplierPartyType AccountingSupplierParty { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AccountingCustomerParty")]
        public CustomerPartyType AccountingCustomerParty { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PayeeParty")]
        public PartyType PayeeParty { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxRepresentativeParty")]
        public PartyType TaxRepresentativeParty { get; set; }


        /// <summary>
        /// Deliveries is a list, while DeliveryTerms is a single model.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "Delivery")]
        public List<DeliveryType> Deliveries { get; set; }


        [XmlName(XmlNamespaceType.CAC, "DeliveryTerms")]
        public DeliveryTermsType DeliveryTerms { get; set; }


        /// <summary>
        /// The property name PaymentMeans matches the element name, even though the property holds
        /// a list.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "PaymentMeans")]
        public List<PaymentMeansType> PaymentMeans { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PaymentTerms")]
        public List<PaymentTermsType> PaymentTerms { get; set; }


        /// <summary>
        /// AllowanceChargeType entries at document level; each carries its own tax categories.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "AllowanceCharge")]
        public List<AllowanceChargeType> AllowanceCharges { get; set; }


        /// <summary>
        /// Each TaxTotalType holds a total amount and its subtotals.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "TaxTotal")]
        public List<TaxTotalType> TaxTotals { get; set; }


        /// <summary>
        /// Single model holding the document's monetary totals.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "LegalMonetaryTotal")]
        public MonetaryTotalType LegalMonetaryTotal { get; set; }


        /// <summary>
        /// Invoice lines, tagged CAC InvoiceLine.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "InvoiceLine")]
        public List<InvoiceLineType> InvoiceLines { get; set; }
    }
}
