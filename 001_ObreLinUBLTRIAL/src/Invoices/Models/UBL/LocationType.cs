/*
 * Location model of a CBC identifier and a Description list; the plural property maps to the
 * singular element name.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class LocationType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Description")]
        public List<string> Descriptions { get; set; }
    }
}
