/*
 * Lists barcodes in a single column that spans the full width. The empty title leaves the title
 * label hidden and zero high.
 */
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Barkodovi stavke pozicije (DataSourceItemBarcode).
    /// </summary>
    public class SubRptItemBarcode : SubRptItemsBase
    {
        public SubRptItemBarcode(ReportSettings pSettings) : base(pSettings, "")
        {
            AddColumn("Barcode", "Barkod", 1f);
        }
    }
}
