/*
 * Tax total: one amount with two decimals plus its list of per-category subtotals.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class TaxTotalType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "TaxAmount")]
        [XmlValue(2)]
        public AmountDataType TaxAmount { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxSubtotal")]
        public List<TaxSubTotalType> TaxSubtotal { get; set; }
    }
}
