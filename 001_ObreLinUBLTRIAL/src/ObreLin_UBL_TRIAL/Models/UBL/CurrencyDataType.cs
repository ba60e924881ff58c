using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Valute (ISO 4217 Alpha).
    /// </summary>
    public enum CurrencyDataType
    {
        None,
        [UBLValue("HRK")] HRK,
        [UBLValue("EUR")] EUR
    }
}
