/*
 * External reference model holding a URI identifier, a MIME code tagged with
 * XmlValue(ValueAttribute), a file name and a Description list, all under CBC.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ExternalReferenceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "URI")]
        public IdentifierDataType URI { get; set; }


        [XmlName(XmlNamespaceType.CBC, "MimeCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType MimeCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "FileName")]
        public string FileName { get; set; }


        /// <summary>
        /// A plural property mapped to the singular element name Description.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Description")]
        public List<string> Descriptions { get; set; }
    }
}
