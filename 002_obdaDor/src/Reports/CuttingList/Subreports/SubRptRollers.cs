using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Roleti pozicije (DataSourceRollers): šifra, naziv, širina, visina, količina.
    /// </summary>
    public class SubRptRollers : SubRptItemsBase
    {
        public SubRptRollers(ReportSettings pSettings) : base(pSettings, "Roleti")
        {
            AddColumn("Sifra", "Šifra", 2.2f);
            AddColumn("Naziv", "Naziv", 3.5f);
            AddColumn("Sirina", "Širina", 1.2f, TextAlignment.Right, "#,##0.#");
            AddColumn("Visina", "Visina", 1.2f, TextAlignment.Right, "#,##0.#");
            AddColumn("Kolicina", "Kol.", 0.8f, TextAlignment.Right, "#,##0.##");
        }

        /// <summary>
        /// Količina pozicije: množi stupac Kolicina.
        /// </summary>
        public int Quantity { get { return ItemQuantity; } set { ItemQuantity = value; } }
    }
}
