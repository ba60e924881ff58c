/*
 * Holds an attachment as embedded binary content, as an external reference, or both.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class AttachmentType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "EmbeddedDocumentBinaryObject")]
        public BinaryObjectDataType EmbeddedDocumentBinaryObject { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ExternalReference")]
        public ExternalReferenceType ExternalReference { get; set; }
    }
}
