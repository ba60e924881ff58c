using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Ojačanja pozicije (DataSourceReinforcements): šifra, naziv, duljina, količina.
    /// </summary>
    public class SubRptReinforcements : SubRptItemsBase
    {
        public SubRptReinforcements(ReportSettings pSettings) : base(pSettings, "Ojačanja")
        {
            AddColumn("Sifra", "Šifra", 2.2f);
            AddColumn("Naziv", "Naziv", 3.5f);
            AddColumn("Duljina", "Duljina", 1.2f, TextAlignment.Right, "#,##0.#");
            AddColumn("Kolicina", "Kol.", 0.8f, TextAlignment.Right, "#,##0.##");
        }

        /// <summary>
        /// Količina pozicije: množi stupac Kolicina.
        /// </summary>
        public int Quantity { get { return ItemQuantity; } set { ItemQuantity = value; } }
    }
}
