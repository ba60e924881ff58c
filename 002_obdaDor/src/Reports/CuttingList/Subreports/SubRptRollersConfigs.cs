using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Konfiguracija roleta pozicije (DataSourceRollersConfigs): naziv i vrijednost.
    /// </summary>
    public class SubRptRollersConfigs : SubRptItemsBase
    {
        public SubRptRollersConfigs(ReportSettings pSettings) : base(pSettings, "Roleti - konfiguracija")
        {
            AddColumn("Naziv", "Konfiguracija", 3f);
            AddColumn("Vrijednost", "Vrijednost", 3f);
        }
    }
}
