/*
 * Units of measure mapped by UBLValue to their unit code text, with None left unmapped.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// Jedinice mjere (UN/ECE Recommendation 20).
    /// </summary>
    public enum UnitDataType
    {
        /// <summary>
        /// None has no UBLValue; the lookup returns null for it, and CodeDataType.IsDefined rejects
        /// it.
        /// </summary>
        None,
        /// <summary>
        /// Traced through AttributeUtil.GetAttributeValue&lt;UBLValueAttribute, string&gt;: for
        /// One, GetField("One") finds this field, its UBLValueAttribute is read, and its Value
        /// property returns "C62".
        /// </summary>
        [UBLValue("C62")] One,
        [UBLValue("H87")] Piece,
        [UBLValue("EA")] Each,
        [UBLValue("PR")] Pair,
        [UBLValue("SET")] Set,
        [UBLValue("LS")] LumpSum,
        [UBLValue("KGM")] Kilogram,
        [UBLValue("GRM")] Gram,
        [UBLValue("TNE")] Tonne,
        [UBLValue("MTR")] Metre,
        [UBLValue("CMT")] Centimetre,
        [UBLValue("MMT")] Millimetre,
        [UBLValue("KMT")] Kilometre,
        [UBLValue("MTK")] SquareMetre,
        [UBLValue("MTQ")] CubicMetre,
        [UBLValue("LTR")] Litre,
        [UBLValue("MLT")] Millilitre,
        [UBLValue("HUR")] Hour,
        [UBLValue("MIN")] Minute,
        [UBLValue("DAY")] Day,
        [UBLValue("WEE")] Week,
        [UBLValue("MON")] Month,
        [UBLValue("ANN")] Year,
        [UBLValue("KWH")] KilowattHour,
        [UBLValue("KWT")] Kilowatt,
        /// <summary>
        /// The codes from Box onward name packaging units rather than measures.
        /// </summary>
        [UBLValue("XBX")] Box,
        [UBLValue("XPK")] Package,
        [UBLValue("XPX")] Pallet,
        [UBLValue("XRO")] Roll,
        [UBLValue("XBG")] Bag,
        [UBLValue("XCT")] Carton
    }
}
