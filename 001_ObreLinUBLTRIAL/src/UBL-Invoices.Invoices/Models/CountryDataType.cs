using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models
{
    /// <summary>
    /// Države (ISO 3166-1 alpha-2).
    /// </summary>
    public enum CountryDataType
    {
        None,
        Nothing,
        [UBLValue("HR")] Croatia
    }
}
