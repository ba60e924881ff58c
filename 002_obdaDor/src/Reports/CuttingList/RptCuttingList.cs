/*
 * Defines the cutting-list section report: its page, group and detail sections, its subreport
 * controls, and the fonts, line weights and widths that shape its page frame. The constructor runs
 * InitializeComponent and then Init, which attaches the report's handlers for report start, page
 * start, data fetch, detail, group and page-footer events. InitLayout sizes every full-width line
 * and text box from PrintWidth and aligns the heading and footer items to the right edge.
 * PageSettingsChanged rebuilds the fonts, reapplies line weights and assigns fonts before running
 * InitLayout. PageOrientationChanged reruns only InitLayout.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Interop;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Cutting list report.
    /// </summary>
    public partial class RptCuttingList : RptMain
    {
        #region ActiveDesigner generated fields

        /// <summary>
        /// Init and InitLayout use these section and control fields directly, with no null checks.
        /// They must already be set when the constructor calls Init after InitializeComponent.
        /// </summary>
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderDok;
        private GroupFooter groupFooterDok;
        /// <summary>
        /// Of the two cross-section lines, only linePageRight is moved, to the PrintWidth edge.
        /// linePageLeft only receives its line weight in PageSettingsChanged.
        /// </summary>
        private CrossSectionLine linePageLeft;
        private Line linePageTop;
        private Shape shapeHeading;
        private CrossSectionLine linePageRight;
        private Line linePageBottom;
        private Line linePageFooterTop;
        private Line linePageFooterPages;
        private Line linePageFooterDate;
        private Label lblHeading;
        private TextBox txtCompany;
        private TextBox txtCustomer;
        private Line lineGroupDok;
        private TextBox txtDateObject;
        private Picture imgSketch;
        private Line lineItem;
        private ReportInfo reportInfoPages;
        private GrapeCity.ActiveReports.Data.Field fldCustomer;
        private GrapeCity.ActiveReports.Data.Field fldDate;
        private ReportInfo reportInfoDate;
        private GrapeCity.ActiveReports.Data.Field fldCompany;
        private Line linePageTopLeft;
        private GrapeCity.ActiveReports.Data.Field fldDok;
        private TextBox txtItem;
        private GrapeCity.ActiveReports.Data.Field fldItem;
        private SubReport subRptProfiles;
        private SubReport subRptFillings;
        private SubReport subRptFittings;
        private TextBox txtBrSt;
        private TextBox txtPnRnInfo;
        private GrapeCity.ActiveReports.Data.Field fldPnRnInfo;
        private SubReport subRptFittingsSubGroups;
        private TextBox txtPosDescription;
        private TextBox txtPosNotes;
        private Line lineItemTmp1;
        private Line lineItemTmp2;
        private SubReport subRptGaskets;
        private SubReport subRptJoints;
        private SubReport subRptEquipments;
        private Line lineItemTmp3;
        private Line lineItemTmp4;
        private Line lineItemTmp5;
        private SubReport subRptRollers;
        private SubReport subRptSketch;
        private TextBox txtPnNotes;
        private Line lineGroupDok2;
        private SubReport subRptExtraComponents;
        private Line lineGroupDok3;
        private TextBox lblExtraComponents;
        private TextBox lblNotes;
        private Line lineGroupDok4;
        private Line lineGroupDok5;
        private TextBox lblGeneralData;
        private Line lineGroupFooterDok;
        private RichTextBox rtxtGeneralData;
        private Label lblFrameCount;
        private Label lblWingCount;
        private Label lblRollerCount;
        private Label lblDoorCount;
        private Label lblWindowCount;
        private Label lblShutterCount;
        private Label lblSlidingCount;
        private SubReport subRptRollersConfigs;
        private SubReport subRptFittingsConfigs;
        private TextBox txtSketchFix;
        private TextBox txtTmp;
        private SubReport subRptSills;
        private SubReport subRptZaluzine;
        private Line lineItemTmp6;
        private SubReport subRptReinforcements;
        private SubReport subRptItemBarcode;
        private SubReport subRptRollersSubGroups;

        /// <summary>
        /// One report class can back several subreport slots. SubRptFittingsSubGroups serves both
        /// fittings and rollers subgroups. SubRptMaterials serves gaskets, joints, equipments and
        /// extra components.
        /// </summary>
        private SubRptSketch SubRptSketch { get; set; }
        private SubRptProfiles SubRptProfiles { get; set; }
        private SubRptFillings SubRptFillings { get; set; }
        private SubRptFittings SubRptFittings { get; set; }
        private SubRptFittingsSubGroups SubRptFittingsSubGroups { get; set; }
        private SubRptFittingsSubGroups SubRptRollersSubGroups { get; set; }
        private SubRptFittingsConfigs SubRptFittingsConfigs { get; set; }
        private SubRptMaterials SubRptGaskets { get; set; }
        private SubRptMaterials SubRptJoints { get; set; }
        private SubRptMaterials SubRptEquipments { get; set; }
        private SubRptRollers SubRptRollers { get; set; }
        private SubRptSills SubRptSills { get; set; }
        private SubRptZaluzine SubRptZaluzine { get; set; }
        private SubRptReinforcements SubRptReinforcements { get; set; }
        private SubRptItemBarcode SubRptItemBarcode { get; set; }
        private SubRptRollersConfigs SubRptRollersConfigs { get; set; }
        private SubRptMaterials SubRptExtraComponents { get; set; }


        private DataTable DtSubReportsData { get; set; }
        private DataTable DtPnStTypes { get; set; }
        private DataTable DtVarnishes { get; set; }
        private SubRptContainer SubRptContainer { get; set; }

        private int PnFrameCount { get; set; }
        private int PnWingCount { get; set; }
        private int PnRollerCount { get; set; }
        private int PnDoorCount { get; set; }
        private int PnWindowCount { get; set; }
        private int PnShutterCount { get; set; }
        private int PnSlidingCount { get; set; }




        #endregion

        #region Init

        /// <summary>
        /// PageSettingsChanged applies this weight only to the page frame, the top and footer
        /// lines, and lineGroupDok to lineGroupDok3. lineItem, lineGroupDok4, lineGroupDok5,
        /// lineGroupFooterDok and the lineItemTmp lines keep whatever weight they were given
        /// elsewhere.
        /// </summary>
        private float MainLineWeight { get; set; } = 2;
        /// <summary>
        /// These fonts are built from AppSettings.FontName when the report is constructed.
        /// PageSettingsChanged builds them again with the same sizes and styles, so a font name
        /// changed later is only picked up there. The sizes in points are 12 for company, 10 for
        /// headings and item and group data, 9 for the footer and 8 for detail text.
        /// </summary>
        private Font LblHeadingFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);
        private Font LblCompanyNameFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 12, FontStyle.Bold);
        private Font LblGeneralDataFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Regular);
        private Font LblItemDataFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);
        private Font LblDataFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 8, FontStyle.Regular);
        private Font LblFooterFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 9, FontStyle.Regular);
        private Font LblGroupDataFont { get; set; } = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);

        private string ImagePath { get; set; } = "";

        #endregion

        #region Variables

        private int DetailFormatCount { get; set; }
        private int DetailBeforePrintCount { get; set; }

        private Dictionary<string, RptMain> SubReportGroups { get; set; } = new Dictionary<string, RptMain>();

        private string PositionName { get; set; } = "";
        private string SeriesNames { get; set; } = "";
        private string PositionNotes { get; set; } = "";
        private string PnNotes { get; set; } = "";
        private string GeneralData { get; set; } = "";
        private Dictionary<string, string> PositionNoteList { get; set; } = new Dictionary<string, string>();
        private Dictionary<string, string> PositionRnNoteList { get; set; } = new Dictionary<string, string>();

        private string TrimmedNotes { get; set; } = "";
        private int NumLevels { get; set; } = 1;
        private int LastNumLevels { get; set; } = 1;
        private string PnBrDok { get; set; } = "";
        private string CustomerNameFormat { get; set; } = "";
        private string CustomerName { get; set; } = "";

        private StringBuilder LogData { get; set; } = new StringBuilder();

        #endregion


        /// <summary>
        /// The order matters: base(pSettings) runs first, then InitializeComponent, then Init,
        /// because Init subscribes to events on the section fields.
        /// </summary>
        public RptCuttingList(obdaDor.Utils.ReportSettings pSettings) : base(pSettings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Init();
        }

        private void Init()
        {
            // Init is called only from the constructor, so each handler is attached once. Calling
            // Init again would add every handler a second time, and each event would then run
            // twice.
            ReportStart += RptReportStart;
            detail.Format += DetailFormat;
            detail.BeforePrint += DetailBeforePrint;

            groupHeaderDok.Format += GroupHeaderDokFormat;
            groupFooterDok.Format += GroupFooterDokFormat;

            pageFooter.Format += PageFooterFormat;
            
            PageStart += RptCuttingListPageStart;

            this.FetchData += RptFetchData;
        }

        /// <summary>
        /// Lays out the report horizontally in the units of PrintWidth, with millimetre insets
        /// converted through MmToInches. The constructor does not call it; only
        /// PageOrientationChanged and PageSettingsChanged do.
        /// </summary>
        private void InitLayout()
        {
            // The right frame line sits at PrintWidth, and the full-width horizontal rules are
            // stretched to the same value so that they meet it.
            linePageRight.Left = PrintWidth;

            lineItem.Width = PrintWidth;
            lineGroupDok.Width = PrintWidth;
            lineGroupDok2.Width = PrintWidth;
            lineGroupDok3.Width = PrintWidth;
            lineGroupDok4.Width = PrintWidth;
            lineGroupDok5.Width = PrintWidth;
            lineGroupFooterDok.Width = PrintWidth;

            linePageFooterTop.Width = PrintWidth;
            linePageBottom.Width = PrintWidth;

            // The top-right corner line is placed first because lblHeading and shapeHeading are
            // positioned relative to its Left. For example, with PrintWidth 7.5, a corner width of
            // 0.5 and a heading width of 2, the corner starts at 7.0 and the heading at 5.0.
            linePageTopLeft.Left = PrintWidth - linePageTopLeft.Width;
            lblHeading.Left = linePageTopLeft.Left - lblHeading.Width;

            shapeHeading.Left = linePageTopLeft.Left - shapeHeading.Width;
            // The top rule takes whatever width the heading and the corner line leave. In the same
            // example that is 7.5 − 2 − 0.5 = 5.0.
            linePageTop.Width = PrintWidth - lblHeading.Width - linePageTopLeft.Width;

            // The footer is filled from the right: the page info ends at PrintWidth, and the date
            // sits directly to its left. Each footer separator line starts at the left edge of its
            // info box.
            reportInfoPages.Left = PrintWidth - reportInfoPages.Width;
            reportInfoDate.Left = reportInfoPages.Left - reportInfoDate.Width;
            linePageFooterPages.Left = reportInfoPages.Left;
            linePageFooterDate.Left = reportInfoDate.Left;

            // The company text is as wide as the top rule, so it stops before the heading block.
            txtCompany.Width = linePageTop.Width;
            // The item text leaves room for txtBrSt plus a 5 mm gap.
            txtItem.Width = PrintWidth - txtBrSt.Width - obdaDor.Utils.Utils.MmToInches(5);
            // The text boxes, the extra-components subreport and the rich text box are 4 mm
            // narrower than the print width. Their labels span the full width.
            txtCustomer.Width = PrintWidth - obdaDor.Utils.Utils.MmToInches(4);
            txtDateObject.Width = PrintWidth - obdaDor.Utils.Utils.MmToInches(4);
            txtPnNotes.Width = PrintWidth - obdaDor.Utils.Utils.MmToInches(4);
            subRptExtraComponents.Width = PrintWidth - obdaDor.Utils.Utils.MmToInches(4);
            lblExtraComponents.Width = PrintWidth;
            lblNotes.Width = PrintWidth;
            lblGeneralData.Width = PrintWidth;
            rtxtGeneralData.Width = PrintWidth - obdaDor.Utils.Utils.MmToInches(4);

        }

        /// <summary>
        /// initializes right content margin with a new value when the page orientation 
        /// landscape/portrait is changed
        /// </summary>
        public override void PageOrientationChanged(PageOrientation pPageOrientation)
        {
            // Only the layout is recomputed here. Fonts and line weights keep the values last set
            // by PageSettingsChanged.
            InitLayout();
        }

        /// <summary>
        /// Called when the page settings (margins, orientation, paper size, etc.) are changed.
        /// </summary>
        /// <param name="pPageSettings"></param>
        public override void PageSettingsChanged(PageSettings pPageSettings)
        {
            // The fonts are rebuilt with the same sizes and styles as their initial values. This
            // picks up the current AppSettings.FontName before the fonts are handed to the
            // controls below.
            LblHeadingFont = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);
            LblCompanyNameFont = new Font(obdaDor.Utils.AppSettings.FontName, 12, FontStyle.Bold);
            LblGeneralDataFont = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Regular);
            LblItemDataFont = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);
            LblDataFont = new Font(obdaDor.Utils.AppSettings.FontName, 8, FontStyle.Regular);
            LblFooterFont = new Font(obdaDor.Utils.AppSettings.FontName, 9, FontStyle.Regular);
            LblGroupDataFont = new Font(obdaDor.Utils.AppSettings.FontName, 10, FontStyle.Bold);

            // The page frame and separator lines all get MainLineWeight. Other lines are not
            // touched here.
            linePageRight.LineWeight = MainLineWeight;
            lineGroupDok.LineWeight = MainLineWeight;
            lineGroupDok2.LineWeight = MainLineWeight;
            lineGroupDok3.LineWeight = MainLineWeight;
            linePageFooterTop.LineWeight = MainLineWeight;
            linePageBottom.LineWeight = MainLineWeight;
            linePageTopLeft.LineWeight = MainLineWeight;
            linePageTop.LineWeight = MainLineWeight;
            linePageFooterPages.LineWeight = MainLineWeight;
            linePageFooterDate.LineWeight = MainLineWeight;
            linePageLeft.LineWeight = MainLineWeight;
            linePageFooterTop.LineWeight = MainLineWeight;


            // The heading and company fonts are bold, at 10 and 12 points. The customer and
            // date/object texts use the regular 10-point font.
            lblHeading.Font = LblHeadingFont;

            txtCompany.Font = LblCompanyNameFont;
            txtCustomer.Font = LblGeneralDataFont;
            txtDateObject.Font = LblGeneralDataFont;

            // The item number and item text share the bold 10-point font so the item line reads as
            // one heading.
            txtBrSt.Font = LblItemDataFont;
            txtItem.Font = LblItemDataFont;

            // All seven count labels use the 8-point detail font.
            lblDoorCount.Font = LblDataFont;
            lblFrameCount.Font = LblDataFont;
            lblRollerCount.Font = LblDataFont;
            lblShutterCount.Font = LblDataFont;
            lblSlidingCount.Font = LblDataFont;
            lblWindowCount.Font = LblDataFont;
            lblWingCount.Font = LblDataFont;

            // The rich text box gets the font both as its control font and as SelectionFont.
            rtxtGeneralData.Font = LblGeneralDataFont;
            rtxtGeneralData.SelectionFont = LblGeneralDataFont;

            txtPosDescription.Font = LblDataFont;
            txtPosNotes.Font = LblDataFont;
            txtPnNotes.Font = LblDataFont;

            // The three section captions (notes, general data, extra components) share the bold
            // group font.
            lblNotes.Font = LblGroupDataFont;
            lblGeneralData.Font = LblGroupDataFont;
            lblExtraComponents.Font = LblGroupDataFont;

            // The info text and both footer report-info boxes use the 9-point footer font.
            txtPnRnInfo.Font = LblFooterFont;
            reportInfoDate.Font = LblFooterFont;
            reportInfoPages.Font = LblFooterFont;

            // Layout runs last, so one call to PageSettingsChanged is enough to recompute every
            // width and right-aligned position from the current PrintWidth.
            InitLayout();
        }

    }
}
