/*
 * Tax category model used by ItemType and TaxSubTotalType. It holds a coded ID, a name, a percent
 * and the exemption reason fields under CBC, plus a nested CAC TaxScheme.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class TaxCategoryType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        /// <summary>
        /// A nullable double, unlike the AmountDataType used for money elsewhere; null leaves the
        /// rate unset.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Percent")]
        public double? Percent { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxExemptionReasonCode")]
        public string TaxExemptionReasonCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxExemptionReason")]
        public string TaxExemptionReason { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxScheme")]
        public TaxSchemeType TaxScheme { get; set; }
    }
}
