/*
 * Lists a position's fillings in five columns. The weights add up to 8.9, so at a 3.5-inch width
 * the name column gets 3.5 × 3.5 / 8.9 ≈ 1.38 inches.
 */
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Ispune pozicije (DataSourceFillings): šifra, naziv, širina, visina, količina.
    /// </summary>
    public class SubRptFillings : SubRptItemsBase
    {
        public SubRptFillings(ReportSettings pSettings) : base(pSettings, "Ispune")
        {
            AddColumn("Sifra", "Šifra", 2.2f);
            AddColumn("Naziv", "Naziv", 3.5f);
            // Width and height show at most one decimal place.
            AddColumn("Sirina", "Širina", 1.2f, TextAlignment.Right, "#,##0.#");
            AddColumn("Visina", "Visina", 1.2f, TextAlignment.Right, "#,##0.#");
            AddColumn("Kolicina", "Kol.", 0.8f, TextAlignment.Right, "#,##0.##");
        }
    }
}
