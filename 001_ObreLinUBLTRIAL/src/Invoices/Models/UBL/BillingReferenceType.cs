/*
 * Refers to an earlier document. All seven properties share DocumentReferenceType, so only the
 * tagged CAC element name says which kind of document (invoice, credit note, debit note, reminder
 * and so on) is referenced.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class BillingReferenceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CAC, "InvoiceDocumentReference")]
        public DocumentReferenceType InvoiceDocumentReference { get; set; }


        [XmlName(XmlNamespaceType.CAC, "SelfBilledInvoiceDocumentReference")]
        public DocumentReferenceType SelfBilledInvoiceDocumentReference { get; set; }


        [XmlName(XmlNamespaceType.CAC, "CreditNoteDocumentReference")]
        public DocumentReferenceType CreditNoteDocumentReference { get; set; }


        [XmlName(XmlNamespaceType.CAC, "SelfBilledCreditNoteDocumentReference")]
        public DocumentReferenceType SelfBilledCreditNoteDocumentReference { get; set; }


        [XmlName(XmlNamespaceType.CAC, "DebitNoteDocumentReference")]
        public DocumentReferenceType DebitNoteDocumentReference { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ReminderDocumentReference")]
        public DocumentReferenceType ReminderDocumentReference { get; set; }


        /// <summary>
        /// AdditionalDocumentReference here is a single reference, while Invoice has a list under
        /// the same element name.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "AdditionalDocumentReference")]
        public DocumentReferenceType AdditionalDocumentReference { get; set; }
    }
}
