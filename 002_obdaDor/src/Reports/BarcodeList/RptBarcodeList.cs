/*
 * Lays out and fills an ActiveReports list in which rows are grouped by PN, or by RN when the
 * GroupBy setting is "RN", and each detail row hosts a barcode subreport. The constructor wires
 * three handlers. RptReportStart builds the subreport, hands it a barcode size map parsed from
 * settings, and switches grouping fields. RptFetchData rewrites each record's Naziv from a
 * template, and DetailFormat filters the subreport's rows to the current record's PN, PNSt, RN and
 * RNSt. PageSettingsChanged recomputes fonts, line weights and column geometry from PrintWidth so
 * the columns fill the printable width.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using obdaDor.Utils;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Data;
// ReSharper disable RedundantCast
// ReSharper disable PossibleNullReferenceException

#endregion

namespace obdaDor.Reports.BarcodeList
{
    using Utils = obdaDor.Utils.Utils;

	/// <summary>
	/// Lista barkodova
	/// </summary>
	public class RptBarcodeList : RptMain
	{
		/// <summary>
		/// Created once per run in RptReportStart and reused for every detail row; DetailFormat
		/// only swaps its DataSource, so it must exist before the first detail is formatted.
		/// </summary>
		private SubRptBarcodeList _subRptBarcodeList;
	    /// <summary>
	    /// Name template read in RptReportStart; while it stays empty, RptFetchData leaves Naziv
	    /// untouched.
	    /// </summary>
	    private string ItemNameFormat { get; set; } = "";
        private string ItemName { get; set; } = "";
        private float LblSpace { get; set; } = Utils.MmToInches(0.5f);
        private Font LblFont { get; set; } = new Font(AppSettings.FontName, 10.5f, FontStyle.Bold);
        private Font TxtFont { get; set; } = new Font(AppSettings.FontName, 9f, FontStyle.Regular);
        private Font TxtGroupFont { get; set; } = new Font(AppSettings.FontName, 12f, FontStyle.Bold);
        private Font LblHeadingFont { get; set; } = new Font(AppSettings.FontName, 10f, FontStyle.Bold);
        private Font LblCompanyNameFont { get; set; } = new Font(AppSettings.FontName, 12f, FontStyle.Bold);
        private float MainLineWeight { get; set; } = 2f;
        /// <summary>
        /// Fixed column widths in inches for the item, document and barcode columns; the name
        /// column gets whatever width remains.
        /// </summary>
        private float TxtItemSize { get; set; } = Utils.CmToInches(1f);
        private float TxtDocumentSize { get; set; } = Utils.CmToInches(2f);
	    /// <summary>
	    /// Starts at 6 cm and drops to 5 cm in PageSettingsChanged when ShowBarcodes is off;
	    /// RptReportStart also publishes it into Settings as "TxtBarcodeSize".
	    /// </summary>
	    private float TxtBarcodeSize { get; set; } = Utils.CmToInches(6f);

        #region Constructors

        public RptBarcodeList(ReportSettings pSettings) : base(pSettings)
        {
            // Must run before Init, because Init subscribes to detail.Format and detail is created
            // here.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            ReportStart += RptReportStart;
            FetchData += RptFetchData;
            detail.Format += DetailFormat;
        }

        /// <summary>
        /// Initialize Layout of report.
        /// </summary>
        private void InitLayout()
        {
            // Stretches the full-width rules to PrintWidth and right-aligns header and footer
            // pieces; both override hooks call this because PrintWidth depends on paper and
            // orientation.
            linePageRight.Left = PrintWidth;
            lineItem.Width = PrintWidth;
            lineGroupHeaderBottom.Width = PrintWidth;
            lineGroupBottom.Width = PrintWidth;
            lineGroupTop.Width = PrintWidth;
            lineGroupFooterDok.Width = PrintWidth;
            linePageFooterTop.Width = PrintWidth;
            linePageBottom.Width = PrintWidth;
            // Page Header
            linePageTopLeft.Left = PrintWidth - linePageTopLeft.Width;
            lblHeading.Left = linePageTopLeft.Left - lblHeading.Width;
            shapeHeading.Left = linePageTopLeft.Left - shapeHeading.Width;
            linePageTop.Width = PrintWidth - lblHeading.Width - linePageTopLeft.Width;
            // Page Footer
            reportInfoPages.Left = PrintWidth - reportInfoPages.Width;
            reportInfoDate.Left = reportInfoPages.Left - reportInfoDate.Width;
            linePageFooterPages.Left = reportInfoPages.Left;
            linePageFooterDate.Left = reportInfoDate.Left;
            // Depends on linePageTop.Width computed above, so it has to stay after that
            // assignment.
            txtCompany.Width = linePageTop.Width;
            //
            lblGeneralData.Width = PrintWidth;
        }
        
        /// <summary>
        /// Call this override, when Orientation of report is changed (in ReportStart)
        /// </summary>
        /// <param name="pPageOrientation">PageOrientation</param>
        public override void PageOrientationChanged(PageOrientation pPageOrientation)
        {
            InitLayout();
        }

        /// <summary>
        /// Set the Page Settings
        /// </summary>
        /// <param name="pPageSettings">Page Settings</param>
        public override void PageSettingsChanged(PageSettings pPageSettings)
        {
            LblFont                 = new Font(AppSettings.FontName, 10.5f,     FontStyle.Bold);
            TxtFont                 = new Font(AppSettings.FontName, 9f,        FontStyle.Regular);
            TxtGroupFont            = new Font(AppSettings.FontName, 12f,       FontStyle.Bold);
            LblHeadingFont          = new Font(AppSettings.FontName, 10f,       FontStyle.Bold);
            LblCompanyNameFont      = new Font(AppSettings.FontName, 12f,       FontStyle.Bold);

            // A missing or false ShowBarcodes setting narrows the barcode column, which in turn
            // widens the name column below.
            if (!Settings.Get("ShowBarcodes", SettingType.Variable).ToBool(false))
            {
                TxtBarcodeSize = Utils.CmToInches(5f);
            }
            // Set line weights
            linePageRight.LineWeight        = MainLineWeight;
            lineGroupHeaderBottom.LineWeight= MainLineWeight;
            linePageFooterTop.LineWeight    = MainLineWeight;
            linePageBottom.LineWeight       = MainLineWeight;
            linePageTopLeft.LineWeight      = MainLineWeight;
            linePageTop.LineWeight           = MainLineWeight;
            linePageFooterPages.LineWeight  = MainLineWeight;
            linePageFooterDate.LineWeight   = MainLineWeight;
            linePageLeft.LineWeight         = MainLineWeight;
            linePageFooterTop.LineWeight    = MainLineWeight;
            // Init Layout
            InitLayout();
            // Lables Width
            lblItem		    .Width = TxtItemSize;
            lblDocument	    .Width = TxtDocumentSize;
            lblBarcode	    .Width = TxtBarcodeSize;
            // With default sizes: 7.09375 - 0.3937 - 0.7874 - 2.3622 - 2 × 0.0787 ≈ 3.393 in for
            // the name column; lblItem.Left is used as the margin on both sides.
            lblName.Width = PrintWidth - lblItem.Width - lblDocument.Width - lblBarcode.Width - 2*lblItem.Left;
            // Text boxes Width
            txtItem	        .Width = TxtItemSize;
            txtDocument	    .Width = TxtDocumentSize;
            subRptBarcodeList.Width = TxtBarcodeSize;
            // The subreport's width equals the barcode column, and the margin again comes from
            // lblItem.Left, which matches txtItem.Left in the designer layout.
            txtName.Width = PrintWidth - txtItem.Width - txtDocument.Width - subRptBarcodeList.Width - 2*lblItem.Left;
            // Lables Left
            lblDocument.Left = lblItem.Left + lblItem.Width;
            lblName		.Left = lblDocument.Left + lblDocument.Width;
            lblBarcode	.Left = lblName.Left + lblName.Width;
            // Text boxes Left
            txtDocument	    .Left = txtItem.Left + txtItem.Width;
            txtName.Left = txtDocument.Left + txtDocument.Width;
            subRptBarcodeList.Left = txtName.Left + txtName.Width;
            // Label Fonts
            lblItem		    .Font = LblFont;
            lblBarcode	    .Font = LblFont;
            lblName		    .Font = LblFont;
            lblDocument	    .Font = LblFont;
            // Text Boxes Fonts
            txtItem	        .Font = TxtFont;
            txtName.Font = TxtFont;
            txtDocument	    .Font = TxtFont;
            txtGroup		.Font = TxtGroupFont;
            // Heading
            lblHeading.Font  = LblHeadingFont;
            // Company Name
            txtCompany.Font = LblCompanyNameFont;
        }

	    /// <summary>
	    /// Parses the BarcodeSizes setting written as key=value pairs separated by ';', e.g.
	    /// "45=171;35=159" gives {45: 171, 35: 159}. An empty setting returns an empty map, and
	    /// pieces without '=' are skipped.
	    /// </summary>
	    private Dictionary<int, int> GetBarcodeSizes()
	    {
	        var barcodeSizesDict = new Dictionary<int, int>();
	        var barcodeSizesString = Settings.Get("BarcodeSizes", SettingType.Variable).ToStr();
	        if (barcodeSizesString.IsEmpty()) return barcodeSizesDict;
            for (var i = 0; i < barcodeSizesString.Split(';').Length; i++)
            {
                // 45=171; 35=159; 25=147; 15=135; 8 =123;
                if (barcodeSizesString.Split(';')[i].Split('=').Length < 2) continue;
                // When a key repeats, only its first value is kept.
                if (!barcodeSizesDict.ContainsKey(barcodeSizesString.Split(';')[i].Split('=')[0].ToInt()))
                {
                    barcodeSizesDict.Add(barcodeSizesString.Split(';')[i].Split('=')[0].ToInt(), barcodeSizesString.Split(';')[i].Split('=')[1].ToInt());
                }
            }
	        return barcodeSizesDict;
	    }
        #endregion

        #region Events

        private void RptReportStart(object sender, EventArgs e)
        {
            _subRptBarcodeList = new SubRptBarcodeList(Settings);
            Util = ReportUtil.ReportStart(this, "RptBarcodeList", Settings, false);
            _subRptBarcodeList.BarcodeSizes = GetBarcodeSizes();
            // The comparison is exact and case-sensitive. For "RN" the group key becomes RN, the
            // header shows fldRnGroup, and the document column shows PN - PNSt under a "PN"
            // heading; otherwise the designer defaults group on PN and show RN-RNSt.
            if (Settings.Get("GroupBy", SettingType.Variable).ToStr().Equals("RN"))
            {
                lblDocument.Text = "PN";
                fldGroupID.Formula = "=RN";
                txtGroup.DataField = "fldRnGroup";
                fldDocument.Formula = "= PN + \" - \" + PNSt";
            }
            // Added before the subreport's ReportUtil.ReportStart call, which receives this same
            // Settings object.
            Settings.Settings.Add(new Setting(SettingType.Variable, "TxtBarcodeSize", TxtBarcodeSize, PermissionType.None));
            ReportUtil.ReportStart(_subRptBarcodeList, "SubRptBarcodeList", Settings, true);
            ItemNameFormat = Settings.Get("ItemName", SettingType.Variable).ToStr();
            txtCompany.Text = GetCalculatedField<string>("Company");
            // When the setting is true, every new group value starts on a fresh page.
            groupHeaderDok.NewPage = Settings.Get("NewPageForGroup", SettingType.Variable).ToBool(false) ? NewPage.Before : NewPage.None;

        }
        
        /// <summary>
        /// Runs per record. With template "$Naziv$ $Dimenzije$", Naziv "Door", Sirina 80 and Visina
        /// 200, Naziv becomes "Door 80x200", and txtName, which is bound to Naziv, prints that.
        /// Placeholders absent from the template are ignored.
        /// </summary>
        private void RptFetchData(object sender, SectionReport.FetchEventArgs eArgs)
        {
            if (!ItemNameFormat.IsEmpty())
            {
                // The replacements run in sequence on the growing text, so a field value that
                // itself contains a later placeholder such as "$Boja$" is substituted as well.
                ItemName = ItemNameFormat;
                ItemName = ItemName.Replace("$Naziv$", Fields["Naziv"].Value.ToStr());
                ItemName = ItemName.Replace("$Dimenzije$", Fields["Sirina"].Value.ToStr() + "x" + Fields["Visina"].Value.ToStr());
                ItemName = ItemName.Replace("$Boja$", Fields["Boja"].Value.ToStr());
                ItemName = ItemName.Replace("$Serija$", Fields["Serija"].Value.ToStr());
                Fields["Naziv"].Value = ItemName;
            }
        }

        /// <summary>
        /// Each value is wrapped in single quotes with inner quotes doubled, e.g. O'Neil becomes
        /// 'O''Neil', so an apostrophe stays inside its literal. The sort order comes from
        /// DataSource2OrderBy.
        /// </summary>
        private void DetailFormat(object sender, EventArgs e)
        {
            _subRptBarcodeList.DataSource = Settings.GetDataSource("DataSource2", 
                "PN = '" + Fields["PN"].Value.ToStr().Replace("'", "''") + "' AND "
                + "PNSt = '" + Fields["PNSt"].Value.ToStr().Replace("'", "''") + "' AND "
                + "RN = '" + Fields["RN"].Value.ToStr().Replace("'", "''") + "' AND "
                + "RNSt = '" + Fields["RNSt"].Value.ToStr().Replace("'", "''") + "'", 
                Settings.Get("DataSource2OrderBy", SettingType.DataSource).ToStr());
            // Assigned after the DataSource is set, so the hosted subreport renders the rows
            // filtered for this detail record.
            subRptBarcodeList.Report = _subRptBarcodeList;
        }
        #endregion

        #region ActiveReports Designer generated code

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderDok;
        private GroupFooter groupFooterDok;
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
        private Line lineGroupHeaderBottom;
        private Line lineItem;
        private ReportInfo reportInfoPages;
        private ReportInfo reportInfoDate;
        private Field fldCompany;
        private Line linePageTopLeft;
        /// <summary>
        /// Key of groupHeaderDok; RptReportStart changes its formula from PN to RN when grouping by
        /// RN.
        /// </summary>
        private Field fldGroupID;
        private TextBox txtPnRnInfo;
        private Field fldHeading;
        private TextBox lblGeneralData;
        private Line lineGroupFooterDok;
        private TextBox txtGroup;
        private Field fldGroup;
        private Label lblDocument;
        private Label lblName;
        private Label lblBarcode;
        private TextBox txtDocument;
        private TextBox txtName;
        private Line lineGroupTop;
        private Line lineGroupBottom;
        private ReportHeader reportHeader;
        private ReportFooter reportFooter;
        private Field fldRnGroup;
        private Field fldNomWidth;
        private Field fldDocument;
        private Line lineItemTop;
        /// <summary>
        /// Host control in the detail section; its Report is set per row in DetailFormat, and
        /// PageSettingsChanged sizes it to the barcode column.
        /// </summary>
        private SubReport subRptBarcodeList;
        private Label lblItem;
        private TextBox txtItem;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for A4 portrait with all measures in inches; the widths and lefts set
        /// here are recomputed by InitLayout and PageSettingsChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageHeader = new PageHeader();
            this.linePageTop = new Line();
            this.shapeHeading = new Shape();
            this.lblHeading = new Label();
            this.txtCompany = new TextBox();
            this.linePageTopLeft = new Line();
            this.linePageRight = new CrossSectionLine();
            this.linePageLeft = new CrossSectionLine();
            this.detail = new Detail();
            this.lineItem = new Line();
            this.txtDocument = new TextBox();
            this.txtName = new TextBox();
            this.lineItemTop = new Line();
            this.subRptBarcodeList = new SubReport();
            this.txtItem = new TextBox();
            this.pageFooter = new PageFooter();
            this.linePageFooterTop = new Line();
            this.linePageFooterPages = new Line();
            this.linePageFooterDate = new Line();
            this.reportInfoPages = new ReportInfo();
            this.reportInfoDate = new ReportInfo();
            this.txtPnRnInfo = new TextBox();
            this.linePageBottom = new Line();
            this.groupHeaderDok = new GroupHeader();
            this.lineGroupHeaderBottom = new Line();
            this.txtGroup = new TextBox();
            this.lblDocument = new Label();
            this.lblName = new Label();
            this.lblBarcode = new Label();
            this.lineGroupTop = new Line();
            this.lineGroupBottom = new Line();
            this.lblItem = new Label();
            this.groupFooterDok = new GroupFooter();
            this.lblGeneralData = new TextBox();
            this.lineGroupFooterDok = new Line();
            this.fldCompany = new Field();
            this.fldGroupID = new Field();
            this.fldHeading = new Field();
            this.fldGroup = new Field();
            this.reportHeader = new ReportHeader();
            this.reportFooter = new ReportFooter();
            this.fldRnGroup = new Field();
            this.fldNomWidth = new Field();
            this.fldDocument = new Field();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnRnInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralData)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new ARControl[] {
                this.linePageTop,
                this.shapeHeading,
                this.lblHeading,
                this.txtCompany,
                this.linePageTopLeft,
                this.linePageRight,
                this.linePageLeft});
            this.pageHeader.Height = 0.5015097F;
            this.pageHeader.Name = "pageHeader";
            // 
            // linePageTop
            // 
            this.linePageTop.Height = 0F;
            this.linePageTop.Left = 0F;
            this.linePageTop.LineWeight = 1F;
            this.linePageTop.Name = "linePageTop";
            this.linePageTop.Top = 0.2637796F;
            this.linePageTop.Width = 4.80315F;
            this.linePageTop.X1 = 0F;
            this.linePageTop.X2 = 4.80315F;
            this.linePageTop.Y1 = 0.2637796F;
            this.linePageTop.Y2 = 0.2637796F;
            // 
            // shapeHeading
            // 
            this.shapeHeading.Height = 0.2916667F;
            this.shapeHeading.Left = 4.80315F;
            this.shapeHeading.Name = "shapeHeading";
            this.shapeHeading.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shapeHeading.Top = 0.1181102F;
            this.shapeHeading.Width = 2.051181F;
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2326772F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 4.80315F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::LISTA BARKODOVA}";
            this.lblHeading.Top = 0.1456693F;
            this.lblHeading.Width = 2.047244F;
            // 
            // txtCompany
            // 
            this.txtCompany.Height = 0.2291667F;
            this.txtCompany.Left = 0F;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Style = "font-family: Microsoft Sans Serif; font-size: 12pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.txtCompany.Text = "Primjer Tvrtka";
            this.txtCompany.Top = 0F;
            this.txtCompany.Width = 4.72441F;
            // 
            // linePageTopLeft
            // 
            this.linePageTopLeft.Height = 0F;
            this.linePageTopLeft.Left = 6.850394F;
            this.linePageTopLeft.LineWeight = 1F;
            this.linePageTopLeft.Name = "linePageTopLeft";
            this.linePageTopLeft.Top = 0.2637796F;
            this.linePageTopLeft.Width = 0.2401571F;
            this.linePageTopLeft.X1 = 6.850394F;
            this.linePageTopLeft.X2 = 7.090551F;
            this.linePageTopLeft.Y1 = 0.2637796F;
            this.linePageTopLeft.Y2 = 0.2637796F;
            // 
            // linePageRight
            // 
            this.linePageRight.Bottom = 0.5511484F;
            this.linePageRight.Left = 7.090551F;
            this.linePageRight.LineWeight = 1F;
            this.linePageRight.Name = "linePageRight";
            this.linePageRight.Top = 0.2598425F;
            // 
            // linePageLeft
            // 
            this.linePageLeft.Bottom = 0.5728347F;
            this.linePageLeft.Left = 0F;
            this.linePageLeft.LineWeight = 1F;
            this.linePageLeft.Name = "linePageLeft";
            this.linePageLeft.Top = 0.2598425F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
                this.lineItem,
                this.txtDocument,
                this.txtName,
                this.lineItemTop,
                this.subRptBarcodeList,
                this.txtItem});
            this.detail.Height = 0.2513123F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // lineItem
            // 
            this.lineItem.AnchorBottom = true;
            this.lineItem.Height = 0F;
            this.lineItem.Left = 0F;
            this.lineItem.LineColor = Color.Gray;
            this.lineItem.LineWeight = 0.2F;
            this.lineItem.Name = "lineItem";
            this.lineItem.Top = 0.2362205F;
            this.lineItem.Width = 7.090551F;
            this.lineItem.X1 = 0F;
            this.lineItem.X2 = 7.090551F;
            this.lineItem.Y1 = 0.2362205F;
            this.lineItem.Y2 = 0.2362205F;
            // 
            // txtDocument
            // 
            this.txtDocument.DataField = "fldDocument";
            this.txtDocument.DistinctField = "";
            this.txtDocument.Height = 0.1574803F;
            this.txtDocument.Left = 0.5267717F;
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Style = "color: Black";
            this.txtDocument.SummaryGroup = "";
            this.txtDocument.Text = null;
            this.txtDocument.Top = 0.03937008F;
            this.txtDocument.Width = 0.9236221F;
            // 
            // txtName
            // 
            this.txtName.DataField = "Naziv";
            this.txtName.DistinctField = "";
            this.txtName.Height = 0.1574803F;
            this.txtName.Left = 1.450394F;
            this.txtName.Name = "txtName";
            this.txtName.Style = "color: Black";
            this.txtName.SummaryGroup = "";
            this.txtName.Text = null;
            this.txtName.Top = 0.03937008F;
            this.txtName.Width = 3.12559F;
            // 
            // lineItemTop
            // 
            this.lineItemTop.AnchorBottom = true;
            this.lineItemTop.Height = 0F;
            this.lineItemTop.Left = 0.001574803F;
            this.lineItemTop.LineColor = Color.FromArgb(128, 128, 128);
            this.lineItemTop.LineWeight = 0.5F;
            this.lineItemTop.Name = "lineItemTop";
            this.lineItemTop.Top = 0F;
            this.lineItemTop.Visible = false;
            this.lineItemTop.Width = 7.090549F;
            this.lineItemTop.X1 = 0.001574803F;
            this.lineItemTop.X2 = 7.092124F;
            this.lineItemTop.Y1 = 0F;
            this.lineItemTop.Y2 = 0F;
            // 
            // subRptBarcodeList
            // 
            this.subRptBarcodeList.CanShrink = false;
            this.subRptBarcodeList.CloseBorder = false;
            this.subRptBarcodeList.Height = 0.1968504F;
            this.subRptBarcodeList.Left = 4.626772F;
            this.subRptBarcodeList.Name = "subRptBarcodeList";
            this.subRptBarcodeList.Report = null;
            this.subRptBarcodeList.ReportName = "SubRptBarcodeList";
            this.subRptBarcodeList.Top = 0.03937008F;
            this.subRptBarcodeList.Width = 2.362205F;
            // 
            // txtItem
            // 
            this.txtItem.DataField = "PNSt";
            this.txtItem.DistinctField = "";
            this.txtItem.Height = 0.1574803F;
            this.txtItem.Left = 0.07874012F;
            this.txtItem.Name = "txtItem";
            this.txtItem.Style = "color: Black; text-align: center";
            this.txtItem.SummaryGroup = "";
            this.txtItem.Text = null;
            this.txtItem.Top = 0.03937008F;
            this.txtItem.Width = 0.4480316F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new ARControl[] {
                this.linePageFooterTop,
                this.linePageFooterPages,
                this.linePageFooterDate,
                this.reportInfoPages,
                this.reportInfoDate,
                this.txtPnRnInfo,
                this.linePageBottom});
            this.pageFooter.Height = 0.2395833F;
            this.pageFooter.Name = "pageFooter";
            // 
            // linePageFooterTop
            // 
            this.linePageFooterTop.Height = 0F;
            this.linePageFooterTop.Left = 1.430511E-06F;
            this.linePageFooterTop.LineWeight = 1F;
            this.linePageFooterTop.Name = "linePageFooterTop";
            this.linePageFooterTop.Top = 0F;
            this.linePageFooterTop.Width = 7.090549F;
            this.linePageFooterTop.X1 = 1.430511E-06F;
            this.linePageFooterTop.X2 = 7.09055F;
            this.linePageFooterTop.Y1 = 0F;
            this.linePageFooterTop.Y2 = 0F;
            // 
            // linePageFooterPages
            // 
            this.linePageFooterPages.Height = 0.2362205F;
            this.linePageFooterPages.Left = 6.299212F;
            this.linePageFooterPages.LineWeight = 1F;
            this.linePageFooterPages.Name = "linePageFooterPages";
            this.linePageFooterPages.Top = 0F;
            this.linePageFooterPages.Width = 0F;
            this.linePageFooterPages.X1 = 6.299212F;
            this.linePageFooterPages.X2 = 6.299212F;
            this.linePageFooterPages.Y1 = 0F;
            this.linePageFooterPages.Y2 = 0.2362205F;
            // 
            // linePageFooterDate
            // 
            this.linePageFooterDate.Height = 0.2362205F;
            this.linePageFooterDate.Left = 4.72441F;
            this.linePageFooterDate.LineWeight = 1F;
            this.linePageFooterDate.Name = "linePageFooterDate";
            this.linePageFooterDate.Top = 0F;
            this.linePageFooterDate.Width = 0F;
            this.linePageFooterDate.X1 = 4.72441F;
            this.linePageFooterDate.X2 = 4.72441F;
            this.linePageFooterDate.Y1 = 0F;
            this.linePageFooterDate.Y2 = 0.2362205F;
            // 
            // reportInfoPages
            // 
            this.reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
            this.reportInfoPages.Height = 0.2362205F;
            this.reportInfoPages.Left = 6.299212F;
            this.reportInfoPages.MultiLine = false;
            this.reportInfoPages.Name = "reportInfoPages";
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 238";
            this.reportInfoPages.Top = 0F;
            this.reportInfoPages.Width = 0.7874016F;
            // 
            // reportInfoDate
            // 
            this.reportInfoDate.FormatString = "{RunDateTime: dd.MM.yyyy.}";
            this.reportInfoDate.Height = 0.2362205F;
            this.reportInfoDate.Left = 4.92126F;
            this.reportInfoDate.MultiLine = false;
            this.reportInfoDate.Name = "reportInfoDate";
            this.reportInfoDate.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 238";
            this.reportInfoDate.Top = 0F;
            this.reportInfoDate.Width = 1.377953F;
            // 
            // txtPnRnInfo
            // 
            this.txtPnRnInfo.Height = 0.2362205F;
            this.txtPnRnInfo.Left = 0.07874016F;
            this.txtPnRnInfo.Name = "txtPnRnInfo";
            this.txtPnRnInfo.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: normal; vertical-align: middle; ddo-char-set: 238";
            this.txtPnRnInfo.Text = null;
            this.txtPnRnInfo.Top = 0F;
            this.txtPnRnInfo.Visible = false;
            this.txtPnRnInfo.Width = 4.80315F;
            // 
            // linePageBottom
            // 
            this.linePageBottom.Height = 0F;
            this.linePageBottom.Left = 0F;
            this.linePageBottom.LineWeight = 1F;
            this.linePageBottom.Name = "linePageBottom";
            this.linePageBottom.Top = 0.2362205F;
            this.linePageBottom.Width = 7.090551F;
            this.linePageBottom.X1 = 0F;
            this.linePageBottom.X2 = 7.090551F;
            this.linePageBottom.Y1 = 0.2362205F;
            this.linePageBottom.Y2 = 0.2362205F;
            // 
            // groupHeaderDok
            // 
            this.groupHeaderDok.CanShrink = true;
            this.groupHeaderDok.Controls.AddRange(new ARControl[] {
                this.lineGroupHeaderBottom,
                this.txtGroup,
                this.lblDocument,
                this.lblName,
                this.lblBarcode,
                this.lineGroupTop,
                this.lineGroupBottom,
                this.lblItem});
            this.groupHeaderDok.DataField = "fldGroupID";
            this.groupHeaderDok.GroupKeepTogether = GroupKeepTogether.FirstDetail;
            this.groupHeaderDok.Height = 0.6692914F;
            this.groupHeaderDok.KeepTogether = true;
            this.groupHeaderDok.Name = "groupHeaderDok";
            this.groupHeaderDok.RepeatStyle = RepeatStyle.OnPage;
            // 
            // lineGroupHeaderBottom
            // 
            this.lineGroupHeaderBottom.Height = 0F;
            this.lineGroupHeaderBottom.Left = 0F;
            this.lineGroupHeaderBottom.LineWeight = 2F;
            this.lineGroupHeaderBottom.Name = "lineGroupHeaderBottom";
            this.lineGroupHeaderBottom.Top = 0.6535434F;
            this.lineGroupHeaderBottom.Width = 7.090551F;
            this.lineGroupHeaderBottom.X1 = 0F;
            this.lineGroupHeaderBottom.X2 = 7.090551F;
            this.lineGroupHeaderBottom.Y1 = 0.6535434F;
            this.lineGroupHeaderBottom.Y2 = 0.6535434F;
            // 
            // txtGroup
            // 
            this.txtGroup.DataField = "fldGroup";
            this.txtGroup.Height = 0.1574803F;
            this.txtGroup.Left = 0.07874016F;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Style = "font-size: 11.25pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.txtGroup.Text = "Group";
            this.txtGroup.Top = 0.1417323F;
            this.txtGroup.Width = 6.884253F;
            // 
            // lblDocument
            // 
            this.lblDocument.DataField = "";
            this.lblDocument.Height = 0.1771654F;
            this.lblDocument.HyperLink = null;
            this.lblDocument.Left = 0.5267717F;
            this.lblDocument.MultiLine = false;
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.ShrinkToFit = true;
            this.lblDocument.Style = "color: Black; font-size: 9pt; font-style: normal; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
            this.lblDocument.Text = "RN";
            this.lblDocument.Top = 0.4448819F;
            this.lblDocument.Width = 0.9236221F;
            // 
            // lblName
            // 
            this.lblName.DataField = "";
            this.lblName.Height = 0.1771654F;
            this.lblName.HyperLink = null;
            this.lblName.Left = 1.450394F;
            this.lblName.MultiLine = false;
            this.lblName.Name = "lblName";
            this.lblName.ShrinkToFit = true;
            this.lblName.Style = "color: Black; font-size: 9pt; font-style: normal; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
            this.lblName.Text = "{lblName::Naziv}";
            this.lblName.Top = 0.4448819F;
            this.lblName.Width = 3.12559F;
            // 
            // lblBarcode
            // 
            this.lblBarcode.DataField = "";
            this.lblBarcode.Height = 0.1771653F;
            this.lblBarcode.HyperLink = null;
            this.lblBarcode.Left = 4.626772F;
            this.lblBarcode.MultiLine = false;
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Padding = new PaddingEx(0, 0, 3, 0);
            this.lblBarcode.ShrinkToFit = true;
            this.lblBarcode.Style = "color: Black; font-size: 9pt; font-style: normal; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
            this.lblBarcode.Text = "{lblBarcode::Barkod}";
            this.lblBarcode.Top = 0.4448819F;
            this.lblBarcode.Width = 2.362205F;
            // 
            // lineGroupTop
            // 
            this.lineGroupTop.Height = 0F;
            this.lineGroupTop.Left = 0.001574803F;
            this.lineGroupTop.LineWeight = 1F;
            this.lineGroupTop.Name = "lineGroupTop";
            this.lineGroupTop.Top = 0.09291339F;
            this.lineGroupTop.Visible = false;
            this.lineGroupTop.Width = 7.090549F;
            this.lineGroupTop.X1 = 0.001574803F;
            this.lineGroupTop.X2 = 7.092124F;
            this.lineGroupTop.Y1 = 0.09291339F;
            this.lineGroupTop.Y2 = 0.09291339F;
            // 
            // lineGroupBottom
            // 
            this.lineGroupBottom.Height = 0F;
            this.lineGroupBottom.Left = 0.001574803F;
            this.lineGroupBottom.LineWeight = 2F;
            this.lineGroupBottom.Name = "lineGroupBottom";
            this.lineGroupBottom.Top = 0.4039371F;
            this.lineGroupBottom.Width = 7.090549F;
            this.lineGroupBottom.X1 = 0.001574803F;
            this.lineGroupBottom.X2 = 7.092124F;
            this.lineGroupBottom.Y1 = 0.4039371F;
            this.lineGroupBottom.Y2 = 0.4039371F;
            // 
            // lblItem
            // 
            this.lblItem.DataField = "";
            this.lblItem.Height = 0.1771654F;
            this.lblItem.HyperLink = null;
            this.lblItem.Left = 0.07874012F;
            this.lblItem.MultiLine = false;
            this.lblItem.Name = "lblItem";
            this.lblItem.ShrinkToFit = true;
            this.lblItem.Style = "color: Black; font-size: 9pt; font-style: normal; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
            this.lblItem.Text = "{lblItem::Poz.}";
            this.lblItem.Top = 0.4448819F;
            this.lblItem.Width = 0.4480316F;
            // 
            // groupFooterDok
            // 
            this.groupFooterDok.CanShrink = true;
            this.groupFooterDok.Controls.AddRange(new ARControl[] {
                this.lblGeneralData,
                this.lineGroupFooterDok});
            this.groupFooterDok.Height = 0.1078576F;
            this.groupFooterDok.KeepTogether = true;
            this.groupFooterDok.Name = "groupFooterDok";
            // 
            // lblGeneralData
            // 
            this.lblGeneralData.CanGrow = false;
            this.lblGeneralData.Height = 0F;
            this.lblGeneralData.Left = 0F;
            this.lblGeneralData.MultiLine = false;
            this.lblGeneralData.Name = "lblGeneralData";
            this.lblGeneralData.Padding = new PaddingEx(5, 0, 0, 0);
            this.lblGeneralData.Style = "font-size: 9.75pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.lblGeneralData.Text = "{lblGeneralData::Opći podaci}";
            this.lblGeneralData.Top = 0F;
            this.lblGeneralData.Visible = false;
            this.lblGeneralData.Width = 6.884253F;
            // 
            // lineGroupFooterDok
            // 
            this.lineGroupFooterDok.Height = 0F;
            this.lineGroupFooterDok.Left = 0.0001006126F;
            this.lineGroupFooterDok.LineWeight = 1F;
            this.lineGroupFooterDok.Name = "lineGroupFooterDok";
            this.lineGroupFooterDok.Top = 0F;
            this.lineGroupFooterDok.Width = 7.093548F;
            this.lineGroupFooterDok.X1 = 0.0001006126F;
            this.lineGroupFooterDok.X2 = 7.093649F;
            this.lineGroupFooterDok.Y1 = 0F;
            this.lineGroupFooterDok.Y2 = 0F;
            // 
            // fldCompany
            // 
            this.fldCompany.DefaultValue = null;
            this.fldCompany.FieldType = FieldTypeEnum.String;
            this.fldCompany.Formula = "=Company";
            this.fldCompany.Name = "fldCompany";
            this.fldCompany.Tag = null;
            // 
            // fldGroupID
            // 
            this.fldGroupID.DefaultValue = null;
            this.fldGroupID.FieldType = FieldTypeEnum.String;
            this.fldGroupID.Formula = "=PN";
            this.fldGroupID.Name = "fldGroupID";
            this.fldGroupID.Tag = null;
            // 
            // fldHeading
            // 
            this.fldHeading.DefaultValue = null;
            this.fldHeading.FieldType = FieldTypeEnum.String;
            this.fldHeading.Formula = "={lblHeading::LISTA MATERIJALA}";
            this.fldHeading.Name = "fldHeading";
            this.fldHeading.Tag = null;
            // 
            // fldGroup
            // 
            this.fldGroup.DefaultValue = null;
            this.fldGroup.FieldType = FieldTypeEnum.String;
            this.fldGroup.Formula = "={lblGroupPN::Proizvodni nalog:} + \" \" + PN";
            this.fldGroup.Name = "fldGroup";
            this.fldGroup.Tag = null;
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            // 
            // reportFooter
            // 
            this.reportFooter.Height = 0F;
            this.reportFooter.Name = "reportFooter";
            // 
            // fldRnGroup
            // 
            this.fldRnGroup.DefaultValue = null;
            this.fldRnGroup.FieldType = FieldTypeEnum.String;
            this.fldRnGroup.Formula = "={lblGroupRN::Radni nalog:} + \" \" + RN";
            this.fldRnGroup.Name = "fldRnGroup";
            this.fldRnGroup.Tag = null;
            // 
            // fldNomWidth
            // 
            this.fldNomWidth.DefaultValue = null;
            this.fldNomWidth.FieldType = FieldTypeEnum.Decimal;
            this.fldNomWidth.Formula = "=Quantity*100";
            this.fldNomWidth.Name = "fldNomWidth";
            this.fldNomWidth.Tag = null;
            // 
            // fldDocument
            // 
            this.fldDocument.DefaultValue = null;
            this.fldDocument.FieldType = FieldTypeEnum.String;
            this.fldDocument.Formula = "=RN + \"-\" + RNSt";
            this.fldDocument.Name = "fldDocument";
            this.fldDocument.Tag = null;
            // 
            // RptBarcodeList
            // 
            this.CalculatedFields.Add(this.fldCompany);
            this.MasterReport = false;
            this.CalculatedFields.Add(this.fldGroupID);
            this.CalculatedFields.Add(this.fldHeading);
            this.CalculatedFields.Add(this.fldGroup);
            this.CalculatedFields.Add(this.fldRnGroup);
            this.CalculatedFields.Add(this.fldNomWidth);
            this.CalculatedFields.Add(this.fldDocument);
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811F;
            this.PageSettings.Margins.Left = 0.5905512F;
            this.PageSettings.Margins.Right = 0.5905512F;
            this.PageSettings.Margins.Top = 0.3937008F;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.09375F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderDok);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDok);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnRnInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralData)).EndInit();
        }

        #endregion
    }
}
