/*
 * Plain numeric measure, nullable, with no unit attribute.
 */
namespace Milenex.Invoices.Models.UBL
{
    public class MeasureDataType : IDataType
    {
        public double? Measure { get; set; }
    }
}
