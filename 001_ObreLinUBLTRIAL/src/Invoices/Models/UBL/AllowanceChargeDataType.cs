using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Razlozi popusta/troška (UNCL 7161).
    /// </summary>
    public enum AllowanceChargeDataType
    {
        /// <summary>
        /// This is the only member, so the enum's default value is already a real reason code and
        /// not an unset marker.
        /// </summary>
        [UBLValue("AAS")] AcceptanceCommission
    }
}
