/*
 * Models one UBL extension. Its class-level name lets each item of Invoice's UBLExtensions list
 * carry the UBLExtension name.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// This class-level XmlName supplies the item name under the UBLExtensions element.
    /// </summary>
    [XmlName(XmlNamespaceType.EXT, "UBLExtension")]
    public class UBLExtensionType : IInvoice
    {
        /// <summary>
        /// Only ID and Name are tagged CBC; every other property here is tagged EXT.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionAgencyID")]
        public IdentifierDataType ExtensionAgencyID { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionAgencyName")]
        public string ExtensionAgencyName { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionVersionID")]
        public IdentifierDataType ExtensionVersionID { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionAgencyURI")]
        public IdentifierDataType ExtensionAgencyURI { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionURI")]
        public IdentifierDataType ExtensionURI { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionReasonCode")]
        public string ExtensionReasonCode { get; set; }


        [XmlName(XmlNamespaceType.EXT, "ExtensionReason")]
        public string ExtensionReason { get; set; }


        /// <summary>
        /// Content model of the extension, tagged EXT ExtensionContent.
        /// </summary>
        [XmlName(XmlNamespaceType.EXT, "ExtensionContent")]
        public ExtensionContentType ExtensionContent { get; set; }
    }
}
