/*
 * Quantity with a unit enum whose UBLValue text fills the unitCode attribute.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class QuantityDataType : IDataType
    {
        public double? Quantity { get; set; }


        /// <summary>
        /// For example, UnitDataType.Kilogram carries "KGM".
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "unitCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public UnitDataType Unit { get; set; }



        public QuantityDataType(double? pQuantity, UnitDataType pUnit)
        {
            this.Quantity = pQuantity;
            this.Unit = pUnit;
        }
    }
}
