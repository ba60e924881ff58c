/*
 * Pairs a CBC company identifier with a nested CAC TaxSchemeType; PartyType holds a list of these.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PartyTaxSchemeType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "CompanyID")]
        public IdentifierDataType CompanyID { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxScheme")]
        public TaxSchemeType TaxScheme { get; set; }
    }
}
