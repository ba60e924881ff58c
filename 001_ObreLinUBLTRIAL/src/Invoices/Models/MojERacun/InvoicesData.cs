/*
 * Models the OutgoingInvoicesData message. Its root holds a Header with a supplier ID and invoice
 * type, and one OutgoingInvoice with a supplier invoice ID, a buyer ID and two envelopes. One
 * envelope wraps the UBL Invoice and the other the attached document. Each property is tagged with
 * XmlName, which pairs a namespace kind with an element name.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.MojERacun
{
    /// <summary>
    /// Only this root type carries XmlNamespaces, listing the XSI and XSD kinds.
    /// </summary>
    [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "OutgoingInvoicesData")]
    [XmlNamespaces(XmlNamespaceType.XSI, XmlNamespaceType.XSD)]
    public class OutgoingInvoicesData : IInvoice
    {
        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "Header")]
        public HeaderDataType Header { get; set; }

        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "OutgoingInvoice")]
        public OutgoingInvoiceDataType OutgoingInvoice { get; set; }
    }

    public class HeaderDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "SupplierID")]
        public string SupplierID { get; set; }

        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "InvoiceType")]
        public string InvoiceType { get; set; }
    }

    public class OutgoingInvoiceDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "SupplierInvoiceID")]
        public string SupplierInvoiceID { get; set; }

        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "BuyerID")]
        public string BuyerID { get; set; }

        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "InvoiceEnvelope")]
        public InvoiceEnvelopeDataType InvoiceEnvelope { get; set; }

        [XmlName(XmlNamespaceType.MAIN_MOJERACUN, "AttachedDocumentEnvelope")]
        public AttachedDocumentEnvelopeDataType AttachedDocumentEnvelope { get; set; }
    }
}
