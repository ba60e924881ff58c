using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Vrste računa (UNCL 1001); broj je šifra.
    /// </summary>
    public enum InvoiceTypeCodeDataType
    {
        /// <summary>
        /// The numeric value equals the code, so casting 380 yields this member.
        /// </summary>
        [UBLValue("380")] CommercialInvoice = 380
    }
}
