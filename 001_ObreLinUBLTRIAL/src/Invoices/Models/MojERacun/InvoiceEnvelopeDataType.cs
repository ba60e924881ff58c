/*
 * Wraps one UBL Invoice as the Invoice element, marked with XmlNamespaces listing the CBC, CAC and
 * EXT kinds.
 */
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Models.UBL;

namespace Milenex.Invoices.Models.MojERacun
{
    public class InvoiceEnvelopeDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.MAIN, "Invoice")]
        [XmlNamespaces(XmlNamespaceType.CBC, XmlNamespaceType.CAC, XmlNamespaceType.EXT)]
        public Invoice Invoice { get; set; }
    }
}
