/*
 * Stacks subreports one under another in a single detail section. AddSubReport puts each new
 * SubReport control at the current bottom of the section and then grows the section to cover it.
 * PrintWidthChanged passes a new width to every control and to the report inside each one.
 */
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Spremnik podreporta rezne liste koji dijele isto mjesto (Level/Show): ispisuje dodane podreporte jedan ispod drugoga.
    /// </summary>
    public class SubRptContainer : RptMain
    {
        private Detail detail;

        public SubRptContainer(ReportSettings pSettings) : base(pSettings)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dodaje podreport ispod dosad dodanih.
        /// </summary>
        public void AddSubReport(RptMain pSubReport)
        {
            // A null subreport is ignored, and nothing is added.
            if (pSubReport == null) return;

            SubReport lControl = new SubReport();
            // The count is taken before the add, so controls are named subRpt0, subRpt1 and so on.
            lControl.Name = "subRpt" + detail.Controls.Count;
            lControl.Report = pSubReport;
            lControl.Left = 0f;
            // The new control goes at the old bottom of the section: the first at 0, the next at 0
            // plus the first one's height.
            lControl.Top = detail.Height;
            lControl.Width = PrintWidth;
            // The control starts almost zero high and relies on CanGrow, so each subreport takes
            // only the height its rows need.
            lControl.Height = Utils.Utils.MmToInches(0.01F);
            lControl.CanGrow = true;
            lControl.CanShrink = true;
            detail.Controls.Add(lControl);
            detail.Height = lControl.Top + lControl.Height;
        }

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;
            // Every control here came from AddSubReport, so the casts hold, and each inner report
            // lays out its own columns again.
            foreach (ARControl lControl in detail.Controls)
            {
                lControl.Width = pPrintWidth;
                ((RptMain)((SubReport)lControl).Report).PrintWidthChanged(pPrintWidth);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            detail = new Detail();
            detail.Height = 0f;
            detail.CanShrink = true;
            detail.Name = "detail";

            MasterReport = false;
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0f;
            PageSettings.Margins.Left = 0f;
            PageSettings.Margins.Right = 0f;
            PageSettings.Margins.Top = 0f;
            PageSettings.Orientation = PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291f;
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716f;
            PrintWidth = 3.5f;
            Sections.Add(detail);
        }
    }
}
