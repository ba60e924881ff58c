/*
 * Country model pairing a CodeDataType IdentificationCode, tagged with XmlValue(ValueAttribute),
 * with a plain Name string; both use the CBC namespace.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class CountryType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "IdentificationCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType IdentificationCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }
    }
}
