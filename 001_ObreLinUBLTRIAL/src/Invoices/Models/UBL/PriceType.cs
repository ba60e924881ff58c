/*
 * Price model with a CBC amount tagged XmlValue(2), a base quantity, and a list of nested CAC
 * allowance charges of the same type InvoiceLineType lists.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PriceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "PriceAmount")]
        [XmlValue(2)]
        public AmountDataType PriceAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "BaseQuantity")]
        public QuantityDataType BaseQuantity { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AllowanceCharge")]
        public List<AllowanceChargeType> AllowanceCharges { get; set; }
    }
}
