/*
 * One entry of SInvoice.Discounts; all amounts are nullable doubles.
 */
namespace ObreLin.Models
{
    public class SDiscount
    {
        public double? BaseAmount { get; set; }
        public double? Discount { get; set; }
        public double? DiscountAmount { get; set; }
        public string DiscountReason { get; set; }
        public double? Tax { get; set; }
    }
}
