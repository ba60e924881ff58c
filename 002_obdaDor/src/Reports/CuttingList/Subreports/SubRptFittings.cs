using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Okovi pozicije (DataSourceFittings): šifra, naziv, količina, jedinica mjere.
    /// </summary>
    public class SubRptFittings : SubRptItemsBase
    {
        public SubRptFittings(ReportSettings pSettings) : base(pSettings, "Okovi")
        {
            AddColumn("Sifra", "Šifra", 2f);
            AddColumn("Naziv", "Naziv", 5f);
            AddColumn("Kolicina", "Kol.", 1f, TextAlignment.Right, "#,##0.##");
            AddColumn("Jm", "Jm", 1.1f, TextAlignment.Center);
        }

        /// <summary>
        /// Količina pozicije: množi stupac Kolicina.
        /// </summary>
        public int Quantity { get { return ItemQuantity; } set { ItemQuantity = value; } }
    }
}
