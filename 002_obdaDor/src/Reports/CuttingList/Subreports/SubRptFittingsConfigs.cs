using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Konfiguracija okova pozicije (DataSourceFittingsConfigs): naziv i vrijednost.
    /// </summary>
    public class SubRptFittingsConfigs : SubRptItemsBase
    {
        public SubRptFittingsConfigs(ReportSettings pSettings) : base(pSettings, "Okovi - konfiguracija")
        {
            AddColumn("Naziv", "Konfiguracija", 3f);
            AddColumn("Vrijednost", "Vrijednost", 3f);
        }
    }
}
