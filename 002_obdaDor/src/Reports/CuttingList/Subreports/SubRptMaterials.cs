using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Materijal pozicije po vrsti (brtve, oprema, spojevi iz DataSourceMaterials; dodatne komponente naloga iz DataSourceExtraComponents):
    /// šifra, naziv, količina, jedinica mjere.
    /// </summary>
    public class SubRptMaterials : SubRptItemsBase
    {
        public SubRptMaterials(ReportSettings pSettings, RptMaterialType pType) : base(pSettings, GetTitle(pType))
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

        private static string GetTitle(RptMaterialType pType)
        {
            switch (pType)
            {
                case RptMaterialType.Gaskets:
                    return "Brtve";
                case RptMaterialType.Equipments:
                    return "Oprema";
                case RptMaterialType.Joints:
                    return "Spojevi";
                default:
                    return "";   // dodatne komponente: naslov je u reznoj listi (lblExtraComponents)
            }
        }
    }
}
