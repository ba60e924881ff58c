/*
 * Document-level money totals made of nine AmountDataType properties, each a CBC element tagged
 * with XmlValue(2), the same argument every amount in this document uses. The class only stores
 * these values. Nothing here computes them or checks one total against another, so callers must
 * keep them consistent.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class MonetaryTotalType : IInvoice
    {
        /// <summary>
        /// Same element name as InvoiceLineType.LineExtensionAmount, so the two are told apart only
        /// by their parent element.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "LineExtensionAmount")]
        [XmlValue(2)]
        public AmountDataType LineExtensionAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxExclusiveAmount")]
        [XmlValue(2)]
        public AmountDataType TaxExclusiveAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxAmount")]
        [XmlValue(2)]
        public AmountDataType TaxAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "TaxInclusiveAmount")]
        [XmlValue(2)]
        public AmountDataType TaxInclusiveAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AllowanceTotalAmount")]
        [XmlValue(2)]
        public AmountDataType AllowanceTotalAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ChargeTotalAmount")]
        [XmlValue(2)]
        public AmountDataType ChargeTotalAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PrepaidAmount")]
        [XmlValue(2)]
        public AmountDataType PrepaidAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PayableRoundingAmount")]
        [XmlValue(2)]
        public AmountDataType PayableRoundingAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PayableAmount")]
        [XmlValue(2)]
        public AmountDataType PayableAmount { get; set; }
    }
}
