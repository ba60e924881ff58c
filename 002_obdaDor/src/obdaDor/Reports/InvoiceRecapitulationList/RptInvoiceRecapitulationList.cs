/*
 * Builds a recap report of invoice amounts (before tax, tax, total), with optional group and
 * subgroup bands, group subtotals and grand totals. The constructor builds the controls, then
 * hooks the report events: ReportStart reads settings and extends the heading, FetchData rewrites
 * the customer column for each record, and detail Format shades alternating rows. InitLayout
 * resizes columns to PrintWidth, sets number formats and shows or hides the group bands, but it
 * runs only from the two page-change overrides. The customer template and column read at start are
 * used later by every fetch.
 */
using System.Drawing;

using obdaDor.Utils;

namespace obdaDor.Reports.InvoiceRecapitulationList
{
    /// <summary>
    /// Report class whose layout, data handling and settings lookups all run through the base
    /// report's Settings and PrintWidth.
    /// </summary>
    public class RptInvoiceRecapitulationList : RptMain
    {
        #region Controls
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader subGroupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter subGroupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTaxAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
        private GrapeCity.ActiveReports.Data.Field fldHeading;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtType;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblType;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmountBeforeTax;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTaxAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountBeforeTax;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFooterSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineFooterSum;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumTaxAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumAmountBeforeTax;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo reportInfoPages;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtGroup;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSubGroup;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGroupSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumGroupAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumGroupTaxAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumGroupAmountBeforeTax;
        #endregion

        #region Private Properties

        /// <summary>
        /// Number of detail rows formatted so far; its parity picks the row shade.
        /// </summary>
        private long Counter { get; set; }

        /// <summary>
        /// Template read from the CustomerNameFormat setting at report start; empty turns off the
        /// customer rewrite.
        /// </summary>
        private string CustomerNameFormat { get; set; } = "";

        /// <summary>
        /// Name of the data field that receives the filled-in customer template.
        /// </summary>
        private string CustomerColumn { get; set; } = "";

        /// <summary>
        /// Result of the last template fill, rebuilt from CustomerNameFormat on every fetched
        /// record.
        /// </summary>
        private string CustomerName { get; set; } = "";
        #endregion

        #region Constructor
        public RptInvoiceRecapitulationList(ReportSettings pSettings) : base(pSettings)
		{
			InitializeComponent();
			Init();
		}
		#endregion

		#region Methods
		private void Init()
		{
			ReportStart += new System.EventHandler(this.RptReportStart);
			FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptFetchData);
            detail.Format += new System.EventHandler(this.DetailFormat);
        }

        /// <summary>
        /// Shades rows alternately only when grouping is off, since group headers already carry a
        /// WhiteSmoke band. With Counter at 0, 1, 2 the rows come out White, WhiteSmoke, White.
        /// Counter still rises while groups are shown.
        /// </summary>
        private void DetailFormat(object sender, System.EventArgs e)
        {
            if (!groupHeader.Visible)
            {
                detail.BackColor = Counter % 2 == 0 ? Color.White : Color.WhiteSmoke;
            }
            Counter++;
        }

        /// <summary>
        /// Lays out four columns across PrintWidth: three fixed amount columns on the right, and
        /// the type column taking whatever width is left. It also applies the group visibility
        /// settings, which take effect only once this method has run.
        /// </summary>
        private void InitLayout()
		{
			//formatiranje
			this.txtAmountBeforeTax.OutputFormat = "#,##0.00";
			this.txtTaxAmount.OutputFormat = "#,##0.00";
			this.txtAmount.OutputFormat = "#,##0.00";
			this.txtSumAmountBeforeTax.OutputFormat = "#,##0.00";
			this.txtSumTaxAmount.OutputFormat = "#,##0.00";
			this.txtSumAmount.OutputFormat = "#,##0.00";
            this.txtSumGroupAmountBeforeTax.OutputFormat = "#,##0.00";
            this.txtSumGroupTaxAmount.OutputFormat = "#,##0.00";
            this.txtSumGroupAmount.OutputFormat = "#,##0.00";

            //dimenzije razmaka unutar linija
            float fColWidth = 30f.MmToInches();
            // Indent for each nesting level under a group header; it doubles when a subgroup band
            // sits between them.
            int nTxtPadding = 15;

			this.lblHeading.Width = PrintWidth;
            this.lineHeader.Width = PrintWidth;
			this.lineDetail.Width = PrintWidth;
            this.lineGroupFooter.Width = PrintWidth;

			this.lblAmount.Width = fColWidth;
			this.lblTaxAmount.Width = fColWidth;
			this.lblAmountBeforeTax.Width = fColWidth;
			this.lblType.Width = PrintWidth - fColWidth * 3;

			this.lblType.Left = 0;
			// Chains each column's Left to the previous column's right edge, so the columns meet
			// without gaps or overlap.
			this.lblAmountBeforeTax.Left = this.lblType.Left + this.lblType.Width;
			this.lblTaxAmount.Left = this.lblAmountBeforeTax.Left + this.lblAmountBeforeTax.Width;
			this.lblAmount.Left = this.lblTaxAmount.Left + this.lblTaxAmount.Width;

            this.txtType.Width = this.lblType.Width;
            this.txtAmountBeforeTax.Width = this.lblAmountBeforeTax.Width;
            this.txtTaxAmount.Width = this.lblTaxAmount.Width;
            this.txtAmount.Width = this.lblAmount.Width;

            this.txtType.Left = this.lblType.Left;
            this.txtAmountBeforeTax.Left = this.lblAmountBeforeTax.Left;
            this.txtTaxAmount.Left = this.lblTaxAmount.Left;
            this.txtAmount.Left = this.lblAmount.Left;

            //footer
            this.txtSumAmountBeforeTax.Width = this.txtAmountBeforeTax.Width;
            this.txtSumTaxAmount.Left = this.txtTaxAmount.Width;
            this.txtSumAmount.Left = this.txtAmount.Width;

            this.txtSumAmountBeforeTax.Left = this.txtAmountBeforeTax.Left;
            this.txtSumTaxAmount.Left = this.txtTaxAmount.Left;
            this.txtSumAmount.Left = this.txtAmount.Left;

            //footer
            this.txtSumGroupAmountBeforeTax.Width = this.txtAmountBeforeTax.Width;
            this.txtSumGroupTaxAmount.Left = this.txtTaxAmount.Width;
            this.txtSumGroupAmount.Left = this.txtAmount.Width;

            this.txtSumGroupAmountBeforeTax.Left = this.txtAmountBeforeTax.Left;
            this.txtSumGroupTaxAmount.Left = this.txtTaxAmount.Left;
            this.txtSumGroupAmount.Left = this.txtAmount.Left;

            this.lblGroupSum.Width = this.txtType.Width;
            this.lblGroupSum.Left = this.txtType.Left;

            //box
            lineFooterSum.Width = 3 * fColWidth + 30f.MmToInches();
			lineFooterSum.Left = PrintWidth - lineFooterSum.Width;
			lblFooterSum.Left = 0;
			lblFooterSum.Width = txtType.Width;
			lblFooterSum.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
			
            //group
            groupHeader.Visible = Utils.Utils.ToBool(Settings.Get("GroupVisible", SettingType.Variable));
            // Each footer follows its header, so subtotals appear only when their group band is
            // shown.
            groupFooter.Visible = groupHeader.Visible;
            subGroupHeader.Visible = Utils.Utils.ToBool(Settings.Get("SubGroupVisible", SettingType.Variable));
            subGroupFooter.Visible = subGroupHeader.Visible;

            //padding
            this.txtGroup.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 0, 0);
            // Indents nested rows. With both bands on, the subgroup text is indented 15 and the
            // detail type and group-sum label 30. With only the group on, they are indented 15.
            // With the group off, neither padding is set, even if the subgroup is visible.
            if (groupHeader.Visible)
            {
                if (subGroupHeader.Visible)
                {
                    this.txtSubGroup.Padding = new GrapeCity.ActiveReports.PaddingEx(nTxtPadding, 0, 0, 0);
                    nTxtPadding *= 2;
                }
                this.txtType.Padding = new GrapeCity.ActiveReports.PaddingEx(nTxtPadding, 0, 0, 0);
                this.lblGroupSum.Padding = this.txtType.Padding;
            }
        }

        /// <summary>
        /// Recalculates the layout only when switching to landscape; a change back to portrait
        /// keeps the current widths.
        /// </summary>
        public override void PageOrientationChanged(GrapeCity.ActiveReports.Document.Section.PageOrientation pPageOrientation)
		{
			//ako u layout menadzeru promijenim orjentaciju stranice
			if (pPageOrientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape)
			{
				InitLayout();
			}
		}

		/// <summary>
		/// Recalculates the layout on every page-settings change.
		/// </summary>
		public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
		{
			//pri promjeni orjentacije stranice u Postavkama iz desktop menija
			InitLayout();
		}

		/// <summary>
		/// Runs once at report start. It stores the customer template and target column, then
		/// appends " DateBegin - DateEnd" to the heading's existing text.
		/// </summary>
		private void RptReportStart(object sender, System.EventArgs e)
		{
			Util = ReportUtil.ReportStart(this, "RptInvoiceRecapitulationList", this.Settings);
            CustomerNameFormat = Utils.Utils.ToStr(Settings.Get("CustomerNameFormat", SettingType.Variable));
            CustomerColumn = Utils.Utils.ToStr(Settings.Get("CustomerColumn", SettingType.Variable));
            lblHeading.Text = lblHeading.Text + " " + Utils.Utils.ToStr(Settings.Get("DateBegin", SettingType.Variable))
                                              + " - " + Utils.Utils.ToStr(Settings.Get("DateEnd", SettingType.Variable));
        }

		/// <summary>
		/// Runs per record. It fills the template's $…$ placeholders with that record's partner
		/// fields and writes the result into the configured column. Given "$Sifra$ - $Naziv$" with
		/// IDPartner 15 and Partner ABC, the column becomes "15 - ABC". Tokens missing from the
		/// template are simply not replaced.
		/// </summary>
		private void RptFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
		{
            //formatira se string od partnera
            if (!CustomerNameFormat.IsEmpty() && !CustomerColumn.IsEmpty())
            {
                CustomerName = CustomerNameFormat;
                CustomerName = CustomerName.Replace("$Sifra$", Fields["IDPartner"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Naziv$", Fields["Partner"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Adresa$", Fields["Adresa"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Posta$", Fields["Posta"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Mjesto$", Fields["Mjesto"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Drzava$", Fields["Drzava"].Value.ToStr());
                CustomerName = CustomerName.Replace("$OIB$", Fields["OIB"].Value.ToStr());
                CustomerName = CustomerName.Replace("$PDVID$", Fields["PDVID"].Value.ToStr());
                CustomerName = CustomerName.Replace("$MatBr$", Fields["MatBr"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Telefon$", Fields["Telefon"].Value.ToStr());
                CustomerName = CustomerName.Replace("$Fax$", Fields["Fax"].Value.ToStr());
                // Overwrites the column's value before bound controls read it; the column must
                // already exist in Fields.
                Fields[CustomerColumn].Value = CustomerName;
            }
        }
		#endregion

		#region ActiveReport Designer generated code

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

        /// <summary>
        /// Creates the sections in print order. groupHeader breaks on GroupValue and subGroupHeader
        /// on SubGroupValue, and both repeat on each new page. The group-footer boxes are SubTotals
        /// that reset at each groupHeader break, while the report-footer boxes are GrandTotals over
        /// all rows.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(RptInvoiceRecapitulationList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtType = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineDetail = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.fldHeading = new GrapeCity.ActiveReports.Data.Field();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.lblFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtSumAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtGroup = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.subGroupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtSubGroup = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.lblGroupSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineGroupFooter = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtSumGroupAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumGroupTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumGroupAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.subGroupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmountBeforeTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupAmountBeforeTax)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.lblHeading,
            this.lblTaxAmount,
            this.lblAmount,
            this.lineHeader,
            this.lblType,
            this.lblAmountBeforeTax});
            this.pageHeader.Height = 1.181102F;
            this.pageHeader.Name = "pageHeader";
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.LightGray;
            this.shape1.Height = 0.1968504F;
            this.shape1.Left = 0F;
            this.shape1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.shape1.LineWeight = 0F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape1.Top = 0.96063F;
            this.shape1.Width = 7.083333F;
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2696851F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 0F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-al" +
    "ign: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::Rekapitulacija računa:}";
            this.lblHeading.Top = 0.1968504F;
            this.lblHeading.Width = 7.090552F;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.DataField = "";
            this.lblTaxAmount.Height = 0.1653543F;
            this.lblTaxAmount.HyperLink = null;
            this.lblTaxAmount.Left = 4.728347F;
            this.lblTaxAmount.MultiLine = false;
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight:" +
    " bold; text-align: right; ddo-char-set: 238";
            this.lblTaxAmount.Text = "{lblTaxAmount::PDV}";
            this.lblTaxAmount.Top = 0.976378F;
            this.lblTaxAmount.Width = 1.181102F;
            // 
            // lblAmount
            // 
            this.lblAmount.DataField = "";
            this.lblAmount.Height = 0.1653543F;
            this.lblAmount.HyperLink = null;
            this.lblAmount.Left = 5.909449F;
            this.lblAmount.MultiLine = false;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight:" +
    " bold; ddo-char-set: 238";
            this.lblAmount.Text = "{lblAmount::Iznos s PDV-om}";
            this.lblAmount.Top = 0.976378F;
            this.lblAmount.Width = 1.181102F;
            // 
            // lineHeader
            // 
            this.lineHeader.Height = 0.0001469851F;
            this.lineHeader.Left = 0F;
            this.lineHeader.LineWeight = 1.5F;
            this.lineHeader.Name = "lineHeader";
            this.lineHeader.Top = 1.165207F;
            this.lineHeader.Width = 7.090551F;
            this.lineHeader.X1 = 0F;
            this.lineHeader.X2 = 7.090551F;
            this.lineHeader.Y1 = 1.165354F;
            this.lineHeader.Y2 = 1.165207F;
            // 
            // lblType
            // 
            this.lblType.DataField = "";
            this.lblType.Height = 0.1653543F;
            this.lblType.HyperLink = null;
            this.lblType.Left = 0F;
            this.lblType.MultiLine = false;
            this.lblType.Name = "lblType";
            this.lblType.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 0, 0);
            this.lblType.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight:" +
    " bold; ddo-char-set: 238";
            this.lblType.Text = "{lblType::Vrsta}";
            this.lblType.Top = 0.976378F;
            this.lblType.Width = 3.547244F;
            // 
            // lblAmountBeforeTax
            // 
            this.lblAmountBeforeTax.DataField = "";
            this.lblAmountBeforeTax.Height = 0.1653543F;
            this.lblAmountBeforeTax.HyperLink = null;
            this.lblAmountBeforeTax.Left = 3.547244F;
            this.lblAmountBeforeTax.MultiLine = false;
            this.lblAmountBeforeTax.Name = "lblAmountBeforeTax";
            this.lblAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight" +
    ": bold; text-align: right; ddo-char-set: 238";
            this.lblAmountBeforeTax.Text = "{lblAmountBeforeTax::Iznos}";
            this.lblAmountBeforeTax.Top = 0.976378F;
            this.lblAmountBeforeTax.Width = 1.181102F;
            // 
            // detail
            // 
            this.detail.BackColor = System.Drawing.Color.White;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtType,
            this.txtAmount,
            this.txtTaxAmount,
            this.txtAmountBeforeTax,
            this.lineDetail});
            this.detail.Height = 0.1968504F;
            this.detail.Name = "detail";
            // 
            // txtType
            // 
            this.txtType.DataField = "TypeValue";
            this.txtType.DistinctField = "";
            this.txtType.Height = 0.1968504F;
            this.txtType.Left = 0F;
            this.txtType.Name = "txtType";
            this.txtType.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-alig" +
    "n: middle; ddo-char-set: 238";
            this.txtType.SummaryGroup = "";
            this.txtType.Text = null;
            this.txtType.Top = 0F;
            this.txtType.Width = 3.547244F;
            // 
            // txtAmount
            // 
            this.txtAmount.DataField = "Amount";
            this.txtAmount.DistinctField = "";
            this.txtAmount.Height = 0.1968504F;
            this.txtAmount.Left = 5.909449F;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.OutputFormat = resources.GetString("txtAmount.OutputFormat");
            this.txtAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtAmount.SummaryGroup = "";
            this.txtAmount.Text = null;
            this.txtAmount.Top = 0F;
            this.txtAmount.Width = 1.181103F;
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.DataField = "TaxAmount";
            this.txtTaxAmount.DistinctField = "";
            this.txtTaxAmount.Height = 0.1968504F;
            this.txtTaxAmount.Left = 4.728347F;
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.OutputFormat = resources.GetString("txtTaxAmount.OutputFormat");
            this.txtTaxAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtTaxAmount.SummaryGroup = "";
            this.txtTaxAmount.Text = null;
            this.txtTaxAmount.Top = 0F;
            this.txtTaxAmount.Width = 1.181103F;
            // 
            // txtAmountBeforeTax
            // 
            this.txtAmountBeforeTax.DataField = "AmountBeforeTax";
            this.txtAmountBeforeTax.DistinctField = "";
            this.txtAmountBeforeTax.Height = 0.1968504F;
            this.txtAmountBeforeTax.Left = 3.547244F;
            this.txtAmountBeforeTax.Name = "txtAmountBeforeTax";
            this.txtAmountBeforeTax.OutputFormat = resources.GetString("txtAmountBeforeTax.OutputFormat");
            this.txtAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtAmountBeforeTax.SummaryGroup = "";
            this.txtAmountBeforeTax.Text = null;
            this.txtAmountBeforeTax.Top = 0F;
            this.txtAmountBeforeTax.Width = 1.181103F;
            // 
            // lineDetail
            // 
            this.lineDetail.AnchorBottom = true;
            this.lineDetail.Height = 0.0001472086F;
            this.lineDetail.Left = 0F;
            this.lineDetail.LineWeight = 0.5F;
            this.lineDetail.Name = "lineDetail";
            this.lineDetail.Top = 0.1931599F;
            this.lineDetail.Visible = false;
            this.lineDetail.Width = 7.090549F;
            this.lineDetail.X1 = 0F;
            this.lineDetail.X2 = 7.090549F;
            this.lineDetail.Y1 = 0.1933071F;
            this.lineDetail.Y2 = 0.1931599F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.reportInfoPages});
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
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 238";
            this.reportInfoPages.Top = 0F;
            this.reportInfoPages.Width = 0.7874014F;
            // 
            // fldHeading
            // 
            this.fldHeading.DefaultValue = null;
            this.fldHeading.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            this.fldHeading.Formula = "=Partner";
            this.fldHeading.Name = "fldHeading";
            this.fldHeading.Tag = null;
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblFooterSum,
            this.lineFooterSum,
            this.txtSumAmount,
            this.txtSumTaxAmount,
            this.txtSumAmountBeforeTax});
            this.reportFooter.Height = 0.3831201F;
            this.reportFooter.Name = "reportFooter";
            // 
            // lblFooterSum
            // 
            this.lblFooterSum.Height = 0.1968504F;
            this.lblFooterSum.HyperLink = null;
            this.lblFooterSum.Left = 2.518504F;
            this.lblFooterSum.Name = "lblFooterSum";
            this.lblFooterSum.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-style: normal; font-" +
    "weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.lblFooterSum.Text = "{lblFooterSum::SVEUKUPNO:}";
            this.lblFooterSum.Top = 0.1275591F;
            this.lblFooterSum.Width = 0.9582679F;
            // 
            // lineFooterSum
            // 
            this.lineFooterSum.Height = 0F;
            this.lineFooterSum.Left = 2.518504F;
            this.lineFooterSum.LineWeight = 2F;
            this.lineFooterSum.Name = "lineFooterSum";
            this.lineFooterSum.Top = 0.08818898F;
            this.lineFooterSum.Width = 4.568763F;
            this.lineFooterSum.X1 = 2.518504F;
            this.lineFooterSum.X2 = 7.087267F;
            this.lineFooterSum.Y1 = 0.08818898F;
            this.lineFooterSum.Y2 = 0.08818898F;
            // 
            // txtSumAmount
            // 
            this.txtSumAmount.DataField = "Amount";
            this.txtSumAmount.DistinctField = "Amount";
            this.txtSumAmount.Height = 0.1968504F;
            this.txtSumAmount.Left = 5.909449F;
            this.txtSumAmount.Name = "txtSumAmount";
            this.txtSumAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight" +
    ": bold; text-align: right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumAmount.SummaryGroup = "";
            this.txtSumAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumAmount.Text = null;
            this.txtSumAmount.Top = 0.1275591F;
            this.txtSumAmount.Width = 1.181103F;
            // 
            // txtSumTaxAmount
            // 
            this.txtSumTaxAmount.DataField = "TaxAmount";
            this.txtSumTaxAmount.DistinctField = "TaxAmount";
            this.txtSumTaxAmount.Height = 0.1968504F;
            this.txtSumTaxAmount.Left = 4.728347F;
            this.txtSumTaxAmount.Name = "txtSumTaxAmount";
            this.txtSumTaxAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight" +
    ": bold; text-align: right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumTaxAmount.SummaryGroup = "";
            this.txtSumTaxAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumTaxAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumTaxAmount.Text = null;
            this.txtSumTaxAmount.Top = 0.1275591F;
            this.txtSumTaxAmount.Width = 1.181103F;
            // 
            // txtSumAmountBeforeTax
            // 
            this.txtSumAmountBeforeTax.DataField = "AmountBeforeTax";
            this.txtSumAmountBeforeTax.DistinctField = "AmountBeforeTax";
            this.txtSumAmountBeforeTax.Height = 0.1968504F;
            this.txtSumAmountBeforeTax.Left = 3.547244F;
            this.txtSumAmountBeforeTax.Name = "txtSumAmountBeforeTax";
            this.txtSumAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight" +
    ": bold; text-align: right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumAmountBeforeTax.SummaryGroup = "";
            this.txtSumAmountBeforeTax.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumAmountBeforeTax.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumAmountBeforeTax.Text = null;
            this.txtSumAmountBeforeTax.Top = 0.1275591F;
            this.txtSumAmountBeforeTax.Width = 1.181103F;
            // 
            // groupHeader
            // 
            this.groupHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupHeader.CanShrink = true;
            this.groupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtGroup});
            this.groupHeader.DataField = "GroupValue";
            this.groupHeader.Height = 0.1968504F;
            this.groupHeader.KeepTogether = true;
            this.groupHeader.Name = "groupHeader";
            this.groupHeader.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPage;
            // 
            // txtGroup
            // 
            this.txtGroup.DataField = "GroupValue";
            this.txtGroup.DistinctField = "";
            this.txtGroup.Height = 0.1968504F;
            this.txtGroup.Left = 0F;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight:" +
    " bold; vertical-align: middle; ddo-char-set: 238";
            this.txtGroup.SummaryGroup = "";
            this.txtGroup.Text = null;
            this.txtGroup.Top = 0F;
            this.txtGroup.Width = 7.087402F;
            // 
            // subGroupHeader
            // 
            this.subGroupHeader.CanShrink = true;
            this.subGroupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtSubGroup});
            this.subGroupHeader.DataField = "SubGroupValue";
            this.subGroupHeader.Height = 0.1968504F;
            this.subGroupHeader.KeepTogether = true;
            this.subGroupHeader.Name = "subGroupHeader";
            this.subGroupHeader.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPage;
            // 
            // txtSubGroup
            // 
            this.txtSubGroup.DataField = "SubGroupValue";
            this.txtSubGroup.DistinctField = "";
            this.txtSubGroup.Height = 0.1968504F;
            this.txtSubGroup.Left = 0.003149607F;
            this.txtSubGroup.Name = "txtSubGroup";
            this.txtSubGroup.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight:" +
    " bold; vertical-align: middle; ddo-char-set: 238";
            this.txtSubGroup.SummaryGroup = "";
            this.txtSubGroup.Text = null;
            this.txtSubGroup.Top = 0F;
            this.txtSubGroup.Width = 7.087403F;
            // 
            // groupFooter
            // 
            this.groupFooter.CanShrink = true;
            this.groupFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblGroupSum,
            this.lineGroupFooter,
            this.txtSumGroupAmount,
            this.txtSumGroupTaxAmount,
            this.txtSumGroupAmountBeforeTax});
            this.groupFooter.Height = 0.2362205F;
            this.groupFooter.KeepTogether = true;
            this.groupFooter.Name = "groupFooter";
            // 
            // lblGroupSum
            // 
            this.lblGroupSum.DataField = "";
            this.lblGroupSum.Height = 0.1968504F;
            this.lblGroupSum.HyperLink = null;
            this.lblGroupSum.Left = 0F;
            this.lblGroupSum.Name = "lblGroupSum";
            this.lblGroupSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-style:" +
    " normal; font-weight: bold; ddo-char-set: 238";
            this.lblGroupSum.Text = "{lblGroupSum::Ukupno:}";
            this.lblGroupSum.Top = 0.02755906F;
            this.lblGroupSum.Width = 3.470476F;
            // 
            // lineGroupFooter
            // 
            this.lineGroupFooter.Height = 0F;
            this.lineGroupFooter.Left = 0F;
            this.lineGroupFooter.LineWeight = 0.5F;
            this.lineGroupFooter.Name = "lineGroupFooter";
            this.lineGroupFooter.Top = 0F;
            this.lineGroupFooter.Width = 7.084114F;
            this.lineGroupFooter.X1 = 0F;
            this.lineGroupFooter.X2 = 7.084114F;
            this.lineGroupFooter.Y1 = 0F;
            this.lineGroupFooter.Y2 = 0F;
            // 
            // txtSumGroupAmount
            // 
            this.txtSumGroupAmount.DataField = "Amount";
            this.txtSumGroupAmount.DistinctField = "Amount";
            this.txtSumGroupAmount.Height = 0.1968504F;
            this.txtSumGroupAmount.Left = 5.9063F;
            this.txtSumGroupAmount.Name = "txtSumGroupAmount";
            this.txtSumGroupAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumGroupAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumGroupAmount.SummaryGroup = "groupHeader";
            this.txtSumGroupAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtSumGroupAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumGroupAmount.Text = null;
            this.txtSumGroupAmount.Top = 0.02755906F;
            this.txtSumGroupAmount.Width = 1.181103F;
            // 
            // txtSumGroupTaxAmount
            // 
            this.txtSumGroupTaxAmount.DataField = "TaxAmount";
            this.txtSumGroupTaxAmount.DistinctField = "TaxAmount";
            this.txtSumGroupTaxAmount.Height = 0.1968504F;
            this.txtSumGroupTaxAmount.Left = 4.7252F;
            this.txtSumGroupTaxAmount.Name = "txtSumGroupTaxAmount";
            this.txtSumGroupTaxAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumGroupTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumGroupTaxAmount.SummaryGroup = "groupHeader";
            this.txtSumGroupTaxAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtSumGroupTaxAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumGroupTaxAmount.Text = null;
            this.txtSumGroupTaxAmount.Top = 0.02755906F;
            this.txtSumGroupTaxAmount.Width = 1.181103F;
            // 
            // txtSumGroupAmountBeforeTax
            // 
            this.txtSumGroupAmountBeforeTax.DataField = "AmountBeforeTax";
            this.txtSumGroupAmountBeforeTax.DistinctField = "AmountBeforeTax";
            this.txtSumGroupAmountBeforeTax.Height = 0.1968504F;
            this.txtSumGroupAmountBeforeTax.Left = 3.544096F;
            this.txtSumGroupAmountBeforeTax.Name = "txtSumGroupAmountBeforeTax";
            this.txtSumGroupAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumGroupAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align:" +
    " right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumGroupAmountBeforeTax.SummaryGroup = "groupHeader";
            this.txtSumGroupAmountBeforeTax.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtSumGroupAmountBeforeTax.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumGroupAmountBeforeTax.Text = null;
            this.txtSumGroupAmountBeforeTax.Top = 0.02755906F;
            this.txtSumGroupAmountBeforeTax.Width = 1.181103F;
            // 
            // subGroupFooter
            // 
            this.subGroupFooter.CanShrink = true;
            this.subGroupFooter.Height = 0F;
            this.subGroupFooter.KeepTogether = true;
            this.subGroupFooter.Name = "subGroupFooter";
            this.subGroupFooter.Visible = false;
            // 
            // RptInvoiceRecapitulationList
            // 
            this.CalculatedFields.Add(this.fldHeading);
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811F;
            this.PageSettings.Margins.Left = 0.5905512F;
            this.PageSettings.Margins.Right = 0.5905512F;
            this.PageSettings.Margins.Top = 0.3937007F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.090552F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
            this.Sections.Add(this.subGroupHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.subGroupFooter);
            this.Sections.Add(this.groupFooter);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
                    "e: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmountBeforeTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumGroupAmountBeforeTax)).EndInit();

        }
        #endregion
    }
}
