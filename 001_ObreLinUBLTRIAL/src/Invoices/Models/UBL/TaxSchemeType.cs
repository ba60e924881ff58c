/*
 * Tax scheme model of a CBC identifier, name and type code; it is nested by both TaxCategoryType
 * and PartyTaxSchemeType.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class TaxSchemeType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxTypeCode")]
        public string TaxTypeCode { get; set; }
    }
}
