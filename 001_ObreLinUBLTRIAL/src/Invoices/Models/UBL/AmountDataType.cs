/*
 * Money value paired with its currency, tagged so that the currency is written as currencyID.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class AmountDataType : IDataType
    {
        /// <summary>
        /// This is the only property without XmlName. Per IDataType it is the element's value,
        /// while CurrencyID is one of its attributes.
        /// </summary>
        public double? Amount { get; set; }


        [XmlName(XmlNamespaceType.CBC, "currencyID")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CurrencyDataType CurrencyID { get; set; }



        public AmountDataType(double? pAmount, CurrencyDataType pCurrencyID)
        {
            this.Amount = pAmount;
            this.CurrencyID = pCurrencyID;
        }
    }
}
