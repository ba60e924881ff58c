/*
 * One line of SInvoice.Items; every numeric value is a nullable double, so any of them may be
 * absent.
 */
namespace ObreLin.Models
{
    public class SItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public double? Quantity { get; set; }
        public string Unit { get; set; }
        public double? Price { get; set; }
        public double? Discount { get; set; }
        public double? DiscountPrice { get; set; }
        public double? Tax { get; set; }
        public double? Amount { get; set; }
    }
}
