/*
 * Payment means codes whose numeric values match their UBLValue text.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Načini plaćanja (UNCL 4461); broj je šifra.
    /// </summary>
    public enum PaymentMeansCodeDataType
    {
        /// <summary>
        /// None has no UBLValue, so looking up its attribute value yields the default (null for
        /// string), and CodeDataType.IsDefined treats it as unset.
        /// </summary>
        None = 0,
        [UBLValue("2")] AutomatedClearingHouseCredit = 2,
        [UBLValue("3")] AutomatedClearingHouseDebit = 3,
        [UBLValue("10")] InCash = 10,
        [UBLValue("20")] Cheque = 20,
        [UBLValue("30")] CreditTransfer = 30,
        [UBLValue("42")] PaymentToBankAccount = 42,
        /// <summary>
        /// For example, BankCard is 48 and carries "48".
        /// </summary>
        [UBLValue("48")] BankCard = 48
    }
}
