/*
 * One invoice line, with its identifier, notes, quantity, line amount and accounting cost as CBC
 * values, and its allowance charges, tax totals, item and price nested as CAC models. The lists
 * allow several notes, allowance charges and tax totals per line, while Item and Price hold one
 * each.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class InvoiceLineType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Note")]
        public List<string> Notes { get; set; }


        [XmlName(XmlNamespaceType.CBC, "InvoicedQuantity")]
        public QuantityDataType InvoicedQuantity { get; set; }


        /// <summary>
        /// The only amount on the line; it carries XmlValue(2), like every AmountDataType in this
        /// document.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "LineExtensionAmount")]
        [XmlValue(2)]
        public AmountDataType LineExtensionAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AccountingCost")]
        public string AccountingCost { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AllowanceCharge")]
        public List<AllowanceChargeType> AllowanceCharges { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxTotal")]
        public List<TaxTotalType> TaxTotals { get; set; }


        [XmlName(XmlNamespaceType.CAC, "Item")]
        public ItemType Item  { get; set; }


        [XmlName(XmlNamespaceType.CAC, "Price")]
        public PriceType Price { get; set; }
    }
}
