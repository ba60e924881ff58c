/*
 * An ActiveReports section report that prints the service items of one document, grouped by
 * document and item number, with a grand total of the amount column in the report footer. The
 * constructor builds the designer layout first and then subscribes the event handlers. On the
 * first fetched record, the heading, customer and assembler are filled in once. When page settings
 * change, or the orientation becomes landscape, the lines and the group caption are widened to the
 * print width. The footer currency is read from the report settings rather than from the data row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;
using Line = GrapeCity.ActiveReports.SectionReportModel.Line;
using PageBreak = GrapeCity.ActiveReports.SectionReportModel.PageBreak;

namespace obdaDor.Reports
{
    /// <summary>
    /// Rekapitulacija usluga
    /// </summary>
	public class RptDocumentServicesList: RptMain
	{
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pSettings"></param>
        public RptDocumentServicesList(ReportSettings pSettings): base(pSettings)
        {
            // InitializeComponent must run before Init, because Init subscribes to detail and
            // reportFooter, which stay null until the designer code creates them.
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Inicijalizacija
        /// </summary>
        private void Init()
        {
            ReportStart += RptReportStart;
            FetchData += RptFetchData;
            detail.Format += DetailFormat;
            reportFooter.Format += ReportFooterFormat;
        }
        #region Layout
        /// <summary>
        /// Inicijalizacija izgleda pozicuja
        /// </summary>
        private void InitLayout()
        {
            // Only txtName's left edge and the full-width controls are moved here; the other
            // column positions keep their designer values.
            txtName.Left = Utils.Utils.MmToInches(3);
            line1.Width = PrintWidth;
            line2.Width = PrintWidth;
            line3.Width = PrintWidth;
            txtGroup.Width = PrintWidth;
        }
        /// <summary>
        /// Promjena orijentacije stranice izvjestaja
        /// </summary>
        /// <param name="pPageOrientation"></param>
        public override void PageOrientationChanged(PageOrientation pPageOrientation)
        {
            // Switching back to portrait does not re-run the layout, so widths set for landscape
            // stay in place.
            if(pPageOrientation == PageOrientation.Landscape)
            {
                InitLayout();
            }
        }
        /// <summary>
        /// Promjena razmjera stranice
        /// </summary>
        /// <param name="pPageSettings"></param>
        public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
        {
            InitLayout();
        }
        #endregion Layout
        #region Events
        /// <summary>
        /// Reset variable
        /// </summary>
        bool IsHeadingSet { get; set; }
        /// <summary>
        /// Holds the Valuta value of the first fetched record.
        /// </summary>
        string Currency { get; set; } = "";
        /// <summary>
        /// Obrada pokretanja izvjestaja
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RptReportStart(object sender, EventArgs e)
        {
            Util = ReportUtil.ReportStart(this, "RptDocumentServicesList", Settings);
        }
        private void RptFetchData(object sender, FetchEventArgs eArgs)
        {
            // The flag starts false and is set after the first record, so later rows don't keep
            // appending BrDok to the heading. It is never reset, so a second run on the same
            // instance keeps the first run's header.
            if (!IsHeadingSet)
            {
                // Appends the document number to the heading's current text, separated by one
                // space.
                lblHeading.Text = lblHeading.Text + " " + Utils.Utils.ToStr(Fields["BrDok"].Value);
                txtCustomer.Text = Utils.Utils.ToStr(Fields["Kupac"].Value);
                txtAssembler.Text = Utils.Utils.ToStr(Fields["Montazer"].Value);
                Currency = Utils.Utils.ToStr(Fields["Valuta"].Value);
                IsHeadingSet = true;
            }
        }
        private void DetailFormat(object pSender, EventArgs pArgs)
        {
        }
        /// <summary>
        /// Format - ReportFooter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportFooterFormat(object sender, EventArgs e)
        {
            // Clearing DataField drops the binding to Valuta, so the value from the "Currency"
            // setting is what gets printed.
            txtCurrency.DataField = null;
            txtCurrency.Text = Utils.Utils.ToStr(Settings.Get("Currency", SettingType.Variable));
        }
        #endregion Events

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private PageHeader pageHeader = null;
        private Detail detail = null;
        private PageFooter pageFooter = null;
        private Label lblHeading;
        private TextBox txtQuantity;
        private GrapeCity.ActiveReports.Data.Field fldName;
        private TextBox txtName;
        private GroupHeader groupHeaderZas;
        private GroupFooter groupFooterZas;
        private TextBox txtGroup;
        private GrapeCity.ActiveReports.Data.Field fldGroup;
        /// <summary>
        /// The group key is built as VrDok+BrDok+BrSt; groupHeaderZas starts a new group whenever
        /// this value changes between rows.
        /// </summary>
        private GrapeCity.ActiveReports.Data.Field fldGroupID;
        private Line lineGroupTop;
        private ReportHeader reportHeader = null;
        private ReportFooter reportFooter = null;
        private Label lblFinalAmount;
        private TextBox txtFinalAmount;
        private ReportInfo reportInfoPages;
        private Label lblCustomer;
        private Label lblAssembler;
        private Label txtCustomer;
        private Label txtAssembler;
        private TextBox txtPrice;
        private Label lblItem;
        private TextBox txtUnit;
        private TextBox txtAmount;
        private Label lblQuantity;
        private Label lblUnit;
        private Label lblPrice;
        private Label lblAmount;
        private Line line1;
        private Line line2;
        private TextBox txtCurrency;
        private TextBox txtJm;
        private Line line3;

        /// <summary>
        /// Sections are added in print order: report header, page header, group header, detail,
        /// group footer, page footer, report footer. txtFinalAmount sums Iznos over all rows as a
        /// grand total, and fldGroup provides the "BrSt Naziv" caption shown in each group header.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptDocumentServicesList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCustomer = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAssembler = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCustomer = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAssembler = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblItem = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblQuantity = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblUnit = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPrice = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtQuantity = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPrice = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtUnit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJm = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.fldName = new GrapeCity.ActiveReports.Data.Field();
            this.groupHeaderZas = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtGroup = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooterZas = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.lblFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.fldGroup = new GrapeCity.ActiveReports.Data.Field();
            this.fldGroupID = new GrapeCity.ActiveReports.Data.Field();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssembler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssembler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblHeading,
            this.lblCustomer,
            this.lblAssembler,
            this.txtCustomer,
            this.txtAssembler,
            this.lblItem,
            this.lblQuantity,
            this.lblUnit,
            this.lblPrice,
            this.lblAmount,
            this.line1});
            this.pageHeader.Height = 1.722768F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2696851F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 0F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-ali" +
    "gn: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::Rekapitulacija usluga br. }";
            this.lblHeading.Top = 0.156F;
            this.lblHeading.Width = 7.090552F;
            // 
            // lblCustomer
            // 
            this.lblCustomer.DataField = "";
            this.lblCustomer.Height = 0.2380001F;
            this.lblCustomer.HyperLink = null;
            this.lblCustomer.Left = 0F;
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: left; vertical-align: top; ddo-char-set: 238";
            this.lblCustomer.Text = "{lblCustomer::Kupac: }";
            this.lblCustomer.Top = 0.7090001F;
            this.lblCustomer.Width = 0.802F;
            // 
            // lblAssembler
            // 
            this.lblAssembler.DataField = "";
            this.lblAssembler.Height = 0.2280001F;
            this.lblAssembler.HyperLink = null;
            this.lblAssembler.Left = 0F;
            this.lblAssembler.Name = "lblAssembler";
            this.lblAssembler.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: left; vertical-align: top; ddo-char-set: 238";
            this.lblAssembler.Text = "{lblAssembler::Montažer: }";
            this.lblAssembler.Top = 0.96F;
            this.lblAssembler.Width = 0.802F;
            // 
            // txtCustomer
            // 
            this.txtCustomer.DataField = "";
            this.txtCustomer.Height = 0.2380001F;
            this.txtCustomer.HyperLink = null;
            this.txtCustomer.Left = 0.802F;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.txtCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "normal; text-align: left; vertical-align: top; ddo-char-set: 238";
            this.txtCustomer.Text = "";
            this.txtCustomer.Top = 0.7090001F;
            this.txtCustomer.Width = 6.281F;
            // 
            // txtAssembler
            // 
            this.txtAssembler.DataField = "";
            this.txtAssembler.Height = 0.2380001F;
            this.txtAssembler.HyperLink = null;
            this.txtAssembler.Left = 0.802F;
            this.txtAssembler.Name = "txtAssembler";
            this.txtAssembler.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.txtAssembler.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "normal; text-align: left; vertical-align: top; ddo-char-set: 238";
            this.txtAssembler.Text = "";
            this.txtAssembler.Top = 0.9600002F;
            this.txtAssembler.Width = 6.292F;
            // 
            // lblItem
            // 
            this.lblItem.DataField = "";
            this.lblItem.Height = 0.1970001F;
            this.lblItem.HyperLink = null;
            this.lblItem.Left = 0F;
            this.lblItem.Name = "lblItem";
            this.lblItem.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: left; vertical-align: top; ddo-char-set: 238";
            this.lblItem.Text = "{lblItem::Pozicija}";
            this.lblItem.Top = 1.5F;
            this.lblItem.Width = 3.649F;
            // 
            // lblQuantity
            // 
            this.lblQuantity.DataField = "";
            this.lblQuantity.Height = 0.1970001F;
            this.lblQuantity.HyperLink = null;
            this.lblQuantity.Left = 3.649F;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: right; vertical-align: top; ddo-char-set: 238";
            this.lblQuantity.Text = "{lblQuantity::Količina}";
            this.lblQuantity.Top = 1.5F;
            this.lblQuantity.Width = 0.6300001F;
            // 
            // lblUnit
            // 
            this.lblUnit.DataField = "";
            this.lblUnit.Height = 0.1970001F;
            this.lblUnit.HyperLink = null;
            this.lblUnit.Left = 4.279F;
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: right; vertical-align: top; ddo-char-set: 238";
            this.lblUnit.Text = "{lblUnit::Mj. jedinica}";
            this.lblUnit.Top = 1.5F;
            this.lblUnit.Width = 0.984F;
            // 
            // lblPrice
            // 
            this.lblPrice.DataField = "";
            this.lblPrice.Height = 0.1970001F;
            this.lblPrice.HyperLink = null;
            this.lblPrice.Left = 5.263F;
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: right; vertical-align: top; ddo-char-set: 238";
            this.lblPrice.Tag = "";
            this.lblPrice.Text = "{lblPrice::Cijena}";
            this.lblPrice.Top = 1.5F;
            this.lblPrice.Width = 0.9099996F;
            // 
            // lblAmount
            // 
            this.lblAmount.DataField = "";
            this.lblAmount.Height = 0.1970001F;
            this.lblAmount.HyperLink = null;
            this.lblAmount.Left = 6.173F;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: " +
    "bold; text-align: right; vertical-align: top; ddo-char-set: 238";
            this.lblAmount.Text = "{lblAmount::Iznos}";
            this.lblAmount.Top = 1.5F;
            this.lblAmount.Width = 0.9099998F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.018F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.712F;
            this.line1.Width = 7.093549F;
            this.line1.X1 = 0.018F;
            this.line1.X2 = 7.111549F;
            this.line1.Y1 = 1.712F;
            this.line1.Y2 = 1.712F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtName,
            this.txtQuantity,
            this.txtPrice,
            this.txtUnit,
            this.txtAmount,
            this.txtJm,
            this.line3});
            this.detail.Height = 0.21F;
            this.detail.Name = "detail";
            // 
            // txtName
            // 
            this.txtName.DataField = "NazivMaterijal";
            this.txtName.Height = 0.1968504F;
            this.txtName.Left = 0.3149606F;
            this.txtName.Name = "txtName";
            this.txtName.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align: middle; dd" +
    "o-char-set: 238";
            this.txtName.Text = null;
            this.txtName.Top = 0F;
            this.txtName.Width = 3.334039F;
            // 
            // txtQuantity
            // 
            this.txtQuantity.DataField = "Kolicina";
            this.txtQuantity.Height = 0.1968504F;
            this.txtQuantity.Left = 3.649F;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: right; vertical" +
    "-align: middle; ddo-char-set: 238";
            this.txtQuantity.Text = null;
            this.txtQuantity.Top = 0F;
            this.txtQuantity.Width = 0.6302519F;
            // 
            // txtPrice
            // 
            this.txtPrice.DataField = "Cijena";
            this.txtPrice.DistinctField = "";
            this.txtPrice.Height = 0.1968504F;
            this.txtPrice.Left = 5.263F;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.OutputFormat = resources.GetString("txtPrice.OutputFormat");
            this.txtPrice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: r" +
    "ight; vertical-align: middle; ddo-char-set: 238";
            this.txtPrice.SummaryGroup = "";
            this.txtPrice.Text = null;
            this.txtPrice.Top = 0F;
            this.txtPrice.Width = 0.91F;
            // 
            // txtUnit
            // 
            this.txtUnit.DataField = "MjJedinica";
            this.txtUnit.DistinctField = "";
            this.txtUnit.Height = 0.1968504F;
            this.txtUnit.Left = 4.279F;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.OutputFormat = resources.GetString("txtUnit.OutputFormat");
            this.txtUnit.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: r" +
    "ight; vertical-align: middle; ddo-char-set: 238";
            this.txtUnit.SummaryGroup = "";
            this.txtUnit.Text = null;
            this.txtUnit.Top = 0F;
            this.txtUnit.Width = 0.7600003F;
            // 
            // txtAmount
            // 
            this.txtAmount.DataField = "Iznos";
            this.txtAmount.DistinctField = "";
            this.txtAmount.Height = 0.1968504F;
            this.txtAmount.Left = 6.173F;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.OutputFormat = resources.GetString("txtAmount.OutputFormat");
            this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: r" +
    "ight; vertical-align: middle; ddo-char-set: 238";
            this.txtAmount.SummaryGroup = "";
            this.txtAmount.Text = null;
            this.txtAmount.Top = 0F;
            this.txtAmount.Width = 0.91F;
            // 
            // txtJm
            // 
            this.txtJm.DataField = "Jm";
            this.txtJm.DistinctField = "";
            this.txtJm.Height = 0.1968504F;
            this.txtJm.Left = 5.039F;
            this.txtJm.Name = "txtJm";
            this.txtJm.OutputFormat = resources.GetString("txtJm.OutputFormat");
            this.txtJm.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: r" +
    "ight; vertical-align: middle; ddo-char-set: 238";
            this.txtJm.SummaryGroup = "";
            this.txtJm.Text = null;
            this.txtJm.Top = 0F;
            this.txtJm.Width = 0.224F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 0.018F;
            this.line3.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dash;
            this.line3.LineWeight = 0.1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.199F;
            this.line3.Width = 7.093549F;
            this.line3.X1 = 0.018F;
            this.line3.X2 = 7.111549F;
            this.line3.Y1 = 0.199F;
            this.line3.Y2 = 0.199F;
            // 
            // pageFooter
            // 
            this.pageFooter.CanGrow = false;
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.reportInfoPages});
            this.pageFooter.Height = 0.2916667F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportInfoPages
            // 
            this.reportInfoPages.CanShrink = true;
            this.reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
            this.reportInfoPages.Height = 0.2362205F;
            this.reportInfoPages.Left = 3.151575F;
            this.reportInfoPages.MultiLine = false;
            this.reportInfoPages.Name = "reportInfoPages";
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-" +
    "align: middle; ddo-char-set: 238";
            this.reportInfoPages.Top = 0.02440945F;
            this.reportInfoPages.Width = 0.7874014F;
            // 
            // fldName
            // 
            this.fldName.DefaultValue = null;
            this.fldName.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldName.Formula = "=Kolicina + \" \" + Jm";
            this.fldName.Name = "fldName";
            this.fldName.Tag = null;
            // 
            // groupHeaderZas
            // 
            this.groupHeaderZas.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtGroup,
            this.lineGroupTop});
            this.groupHeaderZas.DataField = "fldGroupID";
            this.groupHeaderZas.Height = 0.2916667F;
            this.groupHeaderZas.Name = "groupHeaderZas";
            // 
            // txtGroup
            // 
            this.txtGroup.DataField = "fldGroup";
            this.txtGroup.Height = 0.1574803F;
            this.txtGroup.Left = 0F;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Style = "font-size: 11.25pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238" +
    "";
            this.txtGroup.Text = "Group";
            this.txtGroup.Top = 0.09173229F;
            this.txtGroup.Width = 7.093701F;
            // 
            // lineGroupTop
            // 
            this.lineGroupTop.Height = 0F;
            this.lineGroupTop.Left = 0F;
            this.lineGroupTop.LineWeight = 1F;
            this.lineGroupTop.Name = "lineGroupTop";
            this.lineGroupTop.Top = 0.0429134F;
            this.lineGroupTop.Visible = false;
            this.lineGroupTop.Width = 7.09055F;
            this.lineGroupTop.X1 = 0F;
            this.lineGroupTop.X2 = 7.09055F;
            this.lineGroupTop.Y1 = 0.0429134F;
            this.lineGroupTop.Y2 = 0.0429134F;
            // 
            // groupFooterZas
            // 
            this.groupFooterZas.Height = 0.1354167F;
            this.groupFooterZas.Name = "groupFooterZas";
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblFinalAmount,
            this.txtFinalAmount,
            this.line2,
            this.txtCurrency});
            this.reportFooter.Height = 0.6875F;
            this.reportFooter.Name = "reportFooter";
            // 
            // lblFinalAmount
            // 
            this.lblFinalAmount.DataField = "";
            this.lblFinalAmount.Height = 0.1574803F;
            this.lblFinalAmount.HyperLink = null;
            this.lblFinalAmount.Left = 3.89F;
            this.lblFinalAmount.Name = "lblFinalAmount";
            this.lblFinalAmount.Style = "color: Black; font-size: 9.75pt; font-style: italic; font-weight: bold; text-ali" +
    "gn: right; ddo-char-set: 238";
            this.lblFinalAmount.Text = "{lblFinalAmount::UKUPNO}";
            this.lblFinalAmount.Top = 0.075F;
            this.lblFinalAmount.Width = 1.700788F;
            // 
            // txtFinalAmount
            // 
            this.txtFinalAmount.DataField = "Iznos";
            this.txtFinalAmount.DistinctField = "";
            this.txtFinalAmount.Height = 0.1574803F;
            this.txtFinalAmount.Left = 5.646F;
            this.txtFinalAmount.Name = "txtFinalAmount";
            this.txtFinalAmount.OutputFormat = resources.GetString("txtFinalAmount.OutputFormat");
            this.txtFinalAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtFinalAmount.Style = "color: Black; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 238; ddo-shrink-to-fit: none";
            this.txtFinalAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtFinalAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtFinalAmount.Text = "0";
            this.txtFinalAmount.Top = 0.075F;
            this.txtFinalAmount.Width = 1.097144F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.01F;
            this.line2.Width = 7.093549F;
            this.line2.X1 = 0F;
            this.line2.X2 = 7.093549F;
            this.line2.Y1 = 0.01F;
            this.line2.Y2 = 0.01F;
            // 
            // txtCurrency
            // 
            this.txtCurrency.DataField = "Valuta";
            this.txtCurrency.DistinctField = "";
            this.txtCurrency.Height = 0.1574803F;
            this.txtCurrency.Left = 6.764F;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 4, 0);
            this.txtCurrency.Style = "color: Black; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 238; ddo-shrink-to-fit: none";
            this.txtCurrency.Text = null;
            this.txtCurrency.Top = 0.075F;
            this.txtCurrency.Width = 0.3475718F;
            // 
            // fldGroup
            // 
            this.fldGroup.DefaultValue = null;
            this.fldGroup.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldGroup.Formula = "=BrSt + \" \" + Naziv";
            this.fldGroup.Name = "fldGroup";
            this.fldGroup.Tag = null;
            // 
            // fldGroupID
            // 
            this.fldGroupID.DefaultValue = null;
            this.fldGroupID.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldGroupID.Formula = "=VrDok+BrDok+BrSt";
            this.fldGroupID.Name = "fldGroupID";
            this.fldGroupID.Tag = null;
            // 
            // RptDocumentServicesList
            // 
            this.CalculatedFields.Add(this.fldName);
            this.MasterReport = false;
            this.CalculatedFields.Add(this.fldGroup);
            this.CalculatedFields.Add(this.fldGroupID);
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811F;
            this.PageSettings.Margins.Left = 0.5905512F;
            this.PageSettings.Margins.Right = 0.5905512F;
            this.PageSettings.Margins.Top = 0.3937007F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.13F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderZas);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterZas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                        "l; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssembler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssembler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();

        }

        #endregion
	}
}
