/*
 * Three nullable doubles for one entry of SInvoice.Taxes.
 */
namespace ObreLin.Models
{
    public class STax
    {
        public double? BaseAmount { get; set; }
        public double? Tax { get; set; }
        public double? TaxAmount { get; set; }
    }
}
