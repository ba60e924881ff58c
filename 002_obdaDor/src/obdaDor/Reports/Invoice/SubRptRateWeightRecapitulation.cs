/*
 * An ActiveReports sub-report that prints one row per record, pairing the "Tarifa" field with the
 * "Masa" field, and puts a grand total of "Masa" in the report footer. The constructor builds the
 * designer layout, stores three visibility flags, then Init applies them. PrintWidthChanged
 * re-lays the columns for a new width, and SetSectionDefaults hides the footer and shrinks the
 * detail band.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
    /// <summary>
    /// Summary description for SubRptRateWeightRecapitulation.
    /// </summary>
    public class SubRptRateWeightRecapitulation : RptMain
    {
        /// <summary>
        /// Set once by the constructor before Init reads them; the defaults match the constructor's
        /// optional parameters.
        /// </summary>
        private bool IsShowHeaderCaption { get; set; } = true;
        private bool IsShowHeader { get; set; } = true;
        private bool IsShowFooter { get; set; } = true;

        public SubRptRateWeightRecapitulation(ReportSettings pSettings, bool pIsShowHeaderCaption = true, bool pIsShowHeader = true, bool pIsShowFooter = true) : base (pSettings)
        {
            // Must run first, because Init and later layout calls use controls that only exist
            // once this has built them.
            InitializeComponent();
            IsShowHeaderCaption = pIsShowHeaderCaption;
            IsShowHeader = pIsShowHeader;
            IsShowFooter = pIsShowFooter;
            Init();
        }

        private void Init()
        {
            // The header band hides only when both the caption and the column labels are off.
            reportHeader.Visible = IsShowHeaderCaption || IsShowHeader;
            reportFooter.Visible = IsShowFooter;
            lblHeaderCaption.Visible = IsShowHeaderCaption;
            lblWeight.Visible = IsShowHeader;
            lblRate.Visible = IsShowHeader;
            lineHeader.Visible = IsShowHeader;
            // The caption moves down only when it is shown without the column labels; otherwise it
            // stays at the top.
            lblHeaderCaption.Top = (!IsShowHeader && IsShowHeaderCaption) ? 0.5f : 0.0f;
            txtWeight.OutputFormat = "#,##0.00";
            txtWeightSum.OutputFormat = "#,##0.00";
        }

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;
            lblHeaderCaption.Width = PrintWidth;
            // The weight column keeps a fixed width, and the rate column takes whatever print
            // width is left.
            lblWeight.Width = Utils.Utils.MmToInches(40);
            lblRate.Width = PrintWidth - lblWeight.Width;
            lblRate.Left = 0.0f;
            // This depends on the rate width set just above, so it keeps rate on the left and
            // weight on the right.
            lblWeight.Left = lblRate.Left + lblRate.Width;
            lblRateSum.Left = lblRate.Left;
            txtWeight.Left = lblWeight.Left;
            txtRate.Left = lblRate.Left;
            // Rows and totals copy the header label positions and widths so all three bands line
            // up.
            txtWeightSum.Left = txtWeight.Left;
            txtRate.Width = lblRate.Width;
            txtWeight.Width = lblWeight.Width;
            txtWeightSum.Width = txtWeight.Width;
            lblRateSum.Width = txtRate.Width;
            lineHeader.X2 = PrintWidth;
            lineFooter.X2 = PrintWidth;
        }

        public override void SetSectionDefaults()
        {
            // Zero height with the footer hidden means the band takes no space, even when the
            // constructor showed it.
            reportFooter.Visible = false;
            reportFooter.Height = 0;
            detail.Visible = true;
            detail.Height = Utils.Utils.CmToInches(0.1f);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtWeight;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRate;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWeight;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRate;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeaderCaption;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtWeightSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRateSum;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptRateWeightRecapitulation));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtWeight = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtRate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.lblWeight = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblHeaderCaption = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.txtWeightSum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineFooter = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblRateSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRateSum)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtWeight,
            this.txtRate});
            this.detail.Height = 0.1968504F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtWeight
            // 
            this.txtWeight.DataField = "Masa";
            this.txtWeight.DistinctField = "";
            this.txtWeight.Height = 0.1968504F;
            this.txtWeight.Left = 1.447638F;
            this.txtWeight.MultiLine = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
    "t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtWeight.SummaryGroup = "";
            this.txtWeight.Text = null;
            this.txtWeight.Top = 0F;
            this.txtWeight.Width = 1.701969F;
            // 
            // txtRate
            // 
            this.txtRate.DataField = "Tarifa";
            this.txtRate.DistinctField = "";
            this.txtRate.Height = 0.1968504F;
            this.txtRate.Left = 0F;
            this.txtRate.MultiLine = false;
            this.txtRate.Name = "txtRate";
            this.txtRate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: left" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtRate.SummaryGroup = "";
            this.txtRate.Text = null;
            this.txtRate.Top = 0F;
            this.txtRate.Width = 1.447638F;
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblWeight,
            this.lblRate,
            this.lineHeader,
            this.lblHeaderCaption});
            this.reportHeader.Height = 0.4859744F;
            this.reportHeader.Name = "reportHeader";
            // 
            // lblWeight
            // 
            this.lblWeight.DataField = "";
            this.lblWeight.Height = 0.1653543F;
            this.lblWeight.HyperLink = null;
            this.lblWeight.Left = 1.447638F;
            this.lblWeight.MultiLine = false;
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: right; ddo-char-set: 238";
            this.lblWeight.Text = "{lblWeight::Težina}";
            this.lblWeight.Top = 0.2874016F;
            this.lblWeight.Width = 1.701969F;
            // 
            // lblRate
            // 
            this.lblRate.DataField = "";
            this.lblRate.Height = 0.1653543F;
            this.lblRate.HyperLink = null;
            this.lblRate.Left = 0F;
            this.lblRate.MultiLine = false;
            this.lblRate.Name = "lblRate";
            this.lblRate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: left; ddo-char-set: 238";
            this.lblRate.Text = "{lblRate::Tarifa}";
            this.lblRate.Top = 0.2677165F;
            this.lblRate.Width = 1.447638F;
            // 
            // lineHeader
            // 
            this.lineHeader.Height = 0F;
            this.lineHeader.Left = 0F;
            this.lineHeader.LineColor = System.Drawing.Color.DimGray;
            this.lineHeader.LineWeight = 0.5F;
            this.lineHeader.Name = "lineHeader";
            this.lineHeader.Top = 0.4527559F;
            this.lineHeader.Width = 3.149606F;
            this.lineHeader.X1 = 0F;
            this.lineHeader.X2 = 3.149606F;
            this.lineHeader.Y1 = 0.4527559F;
            this.lineHeader.Y2 = 0.4527559F;
            // 
            // lblHeaderCaption
            // 
            this.lblHeaderCaption.DataField = "";
            this.lblHeaderCaption.Height = 0.2165354F;
            this.lblHeaderCaption.HyperLink = null;
            this.lblHeaderCaption.Left = 0F;
            this.lblHeaderCaption.MultiLine = false;
            this.lblHeaderCaption.Name = "lblHeaderCaption";
            this.lblHeaderCaption.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 12pt; font-weight: b" +
    "old; text-align: left; ddo-char-set: 238";
            this.lblHeaderCaption.Text = "{lblHeaderCaption::Tarife i težine}";
            this.lblHeaderCaption.Top = 0F;
            this.lblHeaderCaption.Width = 3.149606F;
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtWeightSum,
            this.lineFooter,
            this.lblRateSum});
            this.reportFooter.Height = 0.2708333F;
            this.reportFooter.Name = "reportFooter";
            // 
            // txtWeightSum
            // 
            this.txtWeightSum.DataField = "Masa";
            this.txtWeightSum.DistinctField = "";
            this.txtWeightSum.Height = 0.1968504F;
            this.txtWeightSum.Left = 1.447638F;
            this.txtWeightSum.MultiLine = false;
            this.txtWeightSum.Name = "txtWeightSum";
            this.txtWeightSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
    "t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtWeightSum.SummaryGroup = "";
            this.txtWeightSum.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtWeightSum.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtWeightSum.Text = null;
            this.txtWeightSum.Top = 0.03937008F;
            this.txtWeightSum.Width = 1.701969F;
            // 
            // lineFooter
            // 
            this.lineFooter.Height = 0F;
            this.lineFooter.Left = 0F;
            this.lineFooter.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.lineFooter.LineWeight = 0.5F;
            this.lineFooter.Name = "lineFooter";
            this.lineFooter.Top = 0.01574803F;
            this.lineFooter.Width = 3.149606F;
            this.lineFooter.X1 = 0F;
            this.lineFooter.X2 = 3.149606F;
            this.lineFooter.Y1 = 0.01574803F;
            this.lineFooter.Y2 = 0.01574803F;
            // 
            // lblRateSum
            // 
            this.lblRateSum.DataField = "";
            this.lblRateSum.Height = 0.1653543F;
            this.lblRateSum.HyperLink = null;
            this.lblRateSum.Left = 0F;
            this.lblRateSum.MultiLine = false;
            this.lblRateSum.Name = "lblRateSum";
            this.lblRateSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: left; ddo-char-set: 238";
            this.lblRateSum.Text = "{lblRateSum::UKUPNO:}";
            this.lblRateSum.Top = 0.03937008F;
            this.lblRateSum.Width = 1.447638F;
            // 
            // SubRptRateWeightRecapitulation
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.149606F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
            "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
            "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRateSum)).EndInit();

        }

        #endregion
    }
}
