/*
 * Wraps one AttachmentDocument as the AttachedDocument element, marked with XmlNamespaces listing
 * the CBC and CAC kinds.
 */
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Models.UBL;

namespace Milenex.Invoices.Models.MojERacun
{
    public class AttachedDocumentEnvelopeDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.MAIN_ATTACHED_DOCUMENT, "AttachedDocument")]
        [XmlNamespaces(XmlNamespaceType.CBC, XmlNamespaceType.CAC)]
        public AttachmentDocument AttachedDocument { get; set; }
    }
}
