/*
 * Describes one allowance or charge on the invoice: its indicator, reason codes and texts, factor,
 * amounts and the tax categories it falls under. Amounts are tagged to use two decimals.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class AllowanceChargeType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        /// <summary>
        /// Nullable, so an unset indicator stays distinct from false.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "ChargeIndicator")]
        public bool? ChargeIndicator { get; set; }


        /// <summary>
        /// Takes its text from the enum's UBLValue attribute. For example,
        /// AllowanceChargeDataType.AcceptanceCommission carries "AAS".
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "AllowanceChargeReasonCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType AllowanceChargeReasonCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AllowanceChargeReason")]
        public List<string> AllowanceChargeReasons { get; set; }


        [XmlName(XmlNamespaceType.CBC, "MultiplierFactorNumeric")]
        public double? MultiplierFactorNumeric { get; set; }


        /// <summary>
        /// XmlValue(2) uses the int constructor, so NumOfDecimals is 2 while DateTimeFormat stays
        /// null.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Amount")]
        [XmlValue(2)]
        public AmountDataType Amount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "BaseAmount")]
        [XmlValue(2)]
        public AmountDataType BaseAmount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AccountingCost")]
        public string AccountingCost { get; set; }


        [XmlName(XmlNamespaceType.CAC, "TaxCategory")]
        public List<TaxCategoryType> TaxCategories { get; set; }
    }
}
