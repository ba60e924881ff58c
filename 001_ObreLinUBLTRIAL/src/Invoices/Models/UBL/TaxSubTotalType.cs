/*
 * One tax breakdown entry: a taxable amount and a tax amount, both AmountDataType values tagged
 * XmlValue(2), alongside a nested CAC TaxCategoryType.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class TaxSubTotalType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "TaxableAmount")]
        [XmlValue(2)]
        public AmountDataType TaxableAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxAmount")]
        [XmlValue(2)]
        public AmountDataType TaxAmount { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxCategory")]
        public TaxCategoryType TaxCategory { get; set; }
    }
}
