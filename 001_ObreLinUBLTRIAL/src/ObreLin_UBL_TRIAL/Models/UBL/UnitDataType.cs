using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Jedinice mjere (UN/ECE Recommendation 20).
    /// </summary>
    public enum UnitDataType
    {
        None,
        [UBLValue("H87")] Piece
    }
}
