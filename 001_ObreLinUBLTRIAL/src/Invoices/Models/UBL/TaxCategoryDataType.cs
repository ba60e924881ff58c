/*
 * Tax category enum; each member except None carries its UBLValue code letter or letters.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Kategorije PDV-a (UNCL 5305).
    /// </summary>
    public enum TaxCategoryDataType
    {
        /// <summary>
        /// None carries no UBLValue and is treated as unset by CodeDataType.IsDefined.
        /// </summary>
        None,
        [UBLValue("S")] StandardRate,
        [UBLValue("Z")] ZeroRatedGoods,
        [UBLValue("K")] IntraCommunitySupply,
        [UBLValue("G")] FreeExportItemTaxNotCharged,
        [UBLValue("E")] ExemptFromTax,
        /// <summary>
        /// This is the only code here that is two letters long.
        /// </summary>
        [UBLValue("AE")] TransferredVAT,
        [UBLValue("O")] OutOfScopeVAT
    }
}
