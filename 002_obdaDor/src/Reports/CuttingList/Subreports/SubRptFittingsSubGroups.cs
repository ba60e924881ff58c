using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Okovi ili roleti pozicije po podgrupama (DataSourceFittingsSubGroups / DataSourceRollersSubGroups): podgrupa, šifra, naziv, količina, jedinica mjere.
    /// </summary>
    public class SubRptFittingsSubGroups : SubRptItemsBase
    {
        /// <param name="pKind">"Fittings" (okovi) ili "Rollers" (roleti).</param>
        public SubRptFittingsSubGroups(ReportSettings pSettings, string pKind) : base(pSettings, pKind == "Rollers" ? "Roleti - podgrupe" : "Okovi - podgrupe")
        {
            AddColumn("Grupa", "Podgrupa", 2f);
            AddColumn("Sifra", "Šifra", 1.6f);
            AddColumn("Naziv", "Naziv", 3f);
            AddColumn("Kolicina", "Kol.", 1f, TextAlignment.Right, "#,##0.##");
            AddColumn("Jm", "Jm", 1.1f, TextAlignment.Center);
        }
    }
}
