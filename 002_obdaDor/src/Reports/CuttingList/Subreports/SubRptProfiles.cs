using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Profili pozicije (DataSourceProfiles): šifra, naziv, armatura, duljina, kut, količina.
    /// </summary>
    public class SubRptProfiles : SubRptItemsBase
    {
        public SubRptProfiles(ReportSettings pSettings) : base(pSettings, "Profili")
        {
            AddColumn("Sifra", "Šifra", 1.5f);
            AddColumn("Naziv", "Naziv", 2.6f);
            AddColumn("SifraArm", "Arm.", 1.2f);
            AddColumn("Duljina", "Duljina", 1.1f, TextAlignment.Right, "#,##0.#");
            AddColumn("Kut", "Kut", 1.1f, TextAlignment.Center);
            AddColumn("Kolicina", "Kol.", 0.8f, TextAlignment.Right, "#,##0.##");
        }

        /// <summary>
        /// Količina pozicije: množi stupac Kolicina.
        /// </summary>
        public int Quantity { get { return ItemQuantity; } set { ItemQuantity = value; } }
    }
}
