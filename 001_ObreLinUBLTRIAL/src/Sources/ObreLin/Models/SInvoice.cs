/*
 * Simple input invoice model of settable properties: nullable dates, nullable double amounts,
 * string references, two parties and lists of discounts, taxes, items and attachments. Converters
 * turn it into the UBL invoice and the moj-eRačun envelope.
 */
using System;
using System.Collections.Generic;

namespace ObreLin.Models
{
    /// <summary>
    /// Jednostavni račun (ulazni xml), kako ga čita InvoiceConverterBase.GetSInvoice.
    /// </summary>
    public class SInvoice
    {
        public string Attachment { get; set; }
        /// <summary>
        /// In the moj-eRačun envelope this value is used as SupplierInvoiceID, the attached
        /// document Id and its ParentDocumentID.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Becomes the IssueDate of the moj-eRačun attached document.
        /// </summary>
        public DateTime? IssueDateTime { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public DateTime? TaxPointDate { get; set; }
        public string Currency { get; set; }
        public string OperatorCode { get; set; }
        public string ResponsibleUser { get; set; }
        public string PaymentType { get; set; }
        public string TaxType { get; set; }
        public string TaxExemptionReason { get; set; }
        public string PaymentModel { get; set; }
        public string PaymentReferenceNumber { get; set; }
        public string PaymentInstructionNote { get; set; }
        public string OrderReference { get; set; }
        public string ContractReference { get; set; }
        public string ProjectReference { get; set; }
        public string SalesOrderReference { get; set; }
        public string ReceiptReference { get; set; }
        public string DespatchReference { get; set; }
        public string OriginatorReference { get; set; }
        public string BuyerReference { get; set; }
        public string BillingReference { get; set; }
        public string AccountingCost { get; set; }
        public string ProfileID { get; set; }
        public string Note { get; set; }
        public string PaymentTermsNote { get; set; }
        /// <summary>
        /// The moj-eRačun converter reads Seller.Oib and Customer.Oib and Customer.Email, so both
        /// parties must be set before conversion.
        /// </summary>
        public SCustomer Seller { get; set; }
        public SCustomer Customer { get; set; }
        public double? AmountBeforeDiscount { get; set; }
        public double? DiscountAmount { get; set; }
        public double? AmountBeforeTax { get; set; }
        public double? TaxAmount { get; set; }
        public double? Amount { get; set; }
        public double? PaidAmount { get; set; }
        public double? FinalAmount { get; set; }
        public List<SDiscount> Discounts { get; set; }
        public List<STax> Taxes { get; set; }
        public List<SItem> Items { get; set; }
        public List<SAttachment> Attachments { get; set; }
    }
}
