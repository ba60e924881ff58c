/*
 * Builds an ActiveReports sub-report that lists tax rows under a header and can show a totals
 * footer. The rows are bound to the Tax, BaseTaxAmount and TaxAmount fields, and the footer to
 * BaseTaxAmountSum and TaxAmountSum. The constructor first creates the controls, then applies
 * number formats to them. PrintWidthChanged and SetSectionDefaults then adjust the layout and the
 * sections.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

using obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
    public class SubRptTaxRecapitulation : RptMain
    {
        #region Constructors

        public SubRptTaxRecapitulation(ReportSettings pSettings) : base(pSettings)
        {
            this.InitializeComponent();
            // Init must run after InitializeComponent, because the text boxes it formats are only
            // created there.
            this.Init();
        }

        #endregion

        #region Init

        private void Init()
        {
            // Shows group separators and two decimals, so 1234.5 prints as 1,234.50 under the
            // current culture's separators.
            this.txtTax.OutputFormat = "#,##0.00";
            this.txtBaseTaxAmount.OutputFormat = "#,##0.00";
            this.txtTaxAmount.OutputFormat = "#,##0.00";
            this.txtBaseTaxAmountSum.OutputFormat = "#,##0.00";
            this.txtTaxAmountSum.OutputFormat = "#,##0.00";
        }

        #endregion

        #region PageWidthChangedHandler

        public override void PrintWidthChanged(float pPrintWidth)
        {
            this.PrintWidth = pPrintWidth;

            // The tax-rate column has a fixed width, and the other two columns split what remains
            // equally. For example, with a print width of 3.15 and a tax width of w, each money
            // column gets (3.15 − w) / 2.
            this.lblTax.Width = Utils.Utils.MmToInches(17);
            this.lblBaseTaxAmount.Width = ( this.PrintWidth - this.lblTax.Width ) / 2;
            this.lblTaxAmount.Width = this.lblBaseTaxAmount.Width;

            // Columns run left to right, each starting where the previous one ends.
            this.lblTax.Left = 0;
            this.lblBaseTaxAmount.Left = this.lblTax.Left + this.lblTax.Width;
            this.lblTaxAmount.Left = this.lblBaseTaxAmount.Left + this.lblBaseTaxAmount.Width;
            this.lblTaxSum.Left = this.lblTax.Left;

            // Rows and totals copy the header label positions, so every column lines up
            // vertically.
            this.txtBaseTaxAmount.Left = this.lblBaseTaxAmount.Left;
            this.txtTax.Left = this.lblTax.Left;
            this.txtTaxAmount.Left = this.lblTaxAmount.Left;
            this.txtBaseTaxAmountSum.Left = this.txtBaseTaxAmount.Left;
            this.txtTaxAmountSum.Left = this.txtTaxAmount.Left;

            // These widths read the label widths set above, so this block must come after them.
            this.txtTax.Width = this.lblTax.Width;
            this.txtBaseTaxAmount.Width = this.lblBaseTaxAmount.Width;
            this.txtTaxAmount.Width = this.lblTaxAmount.Width;
            this.txtBaseTaxAmountSum.Width = this.txtBaseTaxAmount.Width;
            this.txtTaxAmountSum.Width = this.txtTaxAmount.Width;

            this.lblTaxSum.Width = this.txtTax.Width;

            // Stretches both separator lines to the new print width.
            this.lineHeader.X2 = this.PrintWidth;
            this.lineFooter.X2 = this.PrintWidth;
        }

        #endregion

        #region SetSectionDefaults

        public override void SetSectionDefaults()
        {

            //Footer
            this.reportFooter.Visible = false;
            // Hiding the footer and giving it zero height keeps the totals row from taking any
            // space.
            this.reportFooter.Height = 0;

            //Detail
            this.detail.Visible = true;
            // Replaces the designer's detail height of about 0.197 with 0.1 cm.
            this.detail.Height = Utils.Utils.CmToInches((float)0.1);
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptTaxRecapitulation));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtBaseTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.lblBaseTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.txtBaseTaxAmountSum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTaxAmountSum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineFooter = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblTaxSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmountSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmountSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxSum)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtBaseTaxAmount,
            this.txtTax,
            this.txtTaxAmount});
            this.detail.Height = 0.1968504F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtBaseTaxAmount
            // 
            this.txtBaseTaxAmount.DataField = "BaseTaxAmount";
            this.txtBaseTaxAmount.DistinctField = "";
            this.txtBaseTaxAmount.Height = 0.1968504F;
            this.txtBaseTaxAmount.Left = 0.6082678F;
            this.txtBaseTaxAmount.MultiLine = false;
            this.txtBaseTaxAmount.Name = "txtBaseTaxAmount";
            this.txtBaseTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtBaseTaxAmount.SummaryGroup = "";
            this.txtBaseTaxAmount.Text = null;
            this.txtBaseTaxAmount.Top = 0F;
            this.txtBaseTaxAmount.Width = 1.206299F;
            // 
            // txtTax
            // 
            this.txtTax.DataField = "Tax";
            this.txtTax.DistinctField = "";
            this.txtTax.Height = 0.1968504F;
            this.txtTax.Left = 0F;
            this.txtTax.MultiLine = false;
            this.txtTax.Name = "txtTax";
            this.txtTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtTax.SummaryGroup = "";
            this.txtTax.Text = null;
            this.txtTax.Top = 0F;
            this.txtTax.Width = 0.6082678F;
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.DataField = "TaxAmount";
            this.txtTaxAmount.DistinctField = "";
            this.txtTaxAmount.Height = 0.1968504F;
            this.txtTaxAmount.Left = 1.814567F;
            this.txtTaxAmount.MultiLine = false;
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtTaxAmount.SummaryGroup = "";
            this.txtTaxAmount.Text = null;
            this.txtTaxAmount.Top = 0F;
            this.txtTaxAmount.Width = 1.335039F;
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblBaseTaxAmount,
            this.lblTax,
            this.lblTaxAmount,
            this.lineHeader});
            this.reportHeader.Height = 0.2047244F;
            this.reportHeader.Name = "reportHeader";
            // 
            // lblBaseTaxAmount
            // 
            this.lblBaseTaxAmount.DataField = "";
            this.lblBaseTaxAmount.Height = 0.1653543F;
            this.lblBaseTaxAmount.HyperLink = null;
            this.lblBaseTaxAmount.Left = 0.6082678F;
            this.lblBaseTaxAmount.MultiLine = false;
            this.lblBaseTaxAmount.Name = "lblBaseTaxAmount";
            this.lblBaseTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: right; ddo-char-set: 238";
            this.lblBaseTaxAmount.Text = "{lblBaseTaxAmount::Osnovica za PDV}";
            this.lblBaseTaxAmount.Top = 0F;
            this.lblBaseTaxAmount.Width = 1.206299F;
            // 
            // lblTax
            // 
            this.lblTax.DataField = "";
            this.lblTax.Height = 0.1653543F;
            this.lblTax.HyperLink = null;
            this.lblTax.Left = 0F;
            this.lblTax.MultiLine = false;
            this.lblTax.Name = "lblTax";
            this.lblTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: right; ddo-char-set: 238";
            this.lblTax.Text = "{lblTax::PDV (%)}";
            this.lblTax.Top = 0F;
            this.lblTax.Width = 0.6082678F;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.DataField = "";
            this.lblTaxAmount.Height = 0.1653543F;
            this.lblTaxAmount.HyperLink = null;
            this.lblTaxAmount.Left = 1.814567F;
            this.lblTaxAmount.MultiLine = false;
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: right; ddo-char-set: 238";
            this.lblTaxAmount.Text = "{lblTaxAmount::Iznos PDV-a}";
            this.lblTaxAmount.Top = 0F;
            this.lblTaxAmount.Width = 1.335039F;
            // 
            // lineHeader
            // 
            this.lineHeader.Height = 0F;
            this.lineHeader.Left = 0F;
            this.lineHeader.LineColor = System.Drawing.Color.DimGray;
            this.lineHeader.LineWeight = 0.5F;
            this.lineHeader.Name = "lineHeader";
            this.lineHeader.Top = 0.1850394F;
            this.lineHeader.Width = 3.149606F;
            this.lineHeader.X1 = 0F;
            this.lineHeader.X2 = 3.149606F;
            this.lineHeader.Y1 = 0.1850394F;
            this.lineHeader.Y2 = 0.1850394F;
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtBaseTaxAmountSum,
            this.txtTaxAmountSum,
            this.lineFooter,
            this.lblTaxSum});
            this.reportFooter.Height = 0.2708333F;
            this.reportFooter.Name = "reportFooter";
            // 
            // txtBaseTaxAmountSum
            // 
            this.txtBaseTaxAmountSum.DataField = "BaseTaxAmountSum";
            this.txtBaseTaxAmountSum.DistinctField = "";
            this.txtBaseTaxAmountSum.Height = 0.1968504F;
            this.txtBaseTaxAmountSum.Left = 0.6082678F;
            this.txtBaseTaxAmountSum.MultiLine = false;
            this.txtBaseTaxAmountSum.Name = "txtBaseTaxAmountSum";
            this.txtBaseTaxAmountSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtBaseTaxAmountSum.SummaryGroup = "";
            this.txtBaseTaxAmountSum.Text = null;
            this.txtBaseTaxAmountSum.Top = 0.03937008F;
            this.txtBaseTaxAmountSum.Width = 1.206299F;
            // 
            // txtTaxAmountSum
            // 
            this.txtTaxAmountSum.DataField = "TaxAmountSum";
            this.txtTaxAmountSum.DistinctField = "";
            this.txtTaxAmountSum.Height = 0.1968504F;
            this.txtTaxAmountSum.Left = 1.814567F;
            this.txtTaxAmountSum.MultiLine = false;
            this.txtTaxAmountSum.Name = "txtTaxAmountSum";
            this.txtTaxAmountSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtTaxAmountSum.SummaryGroup = "";
            this.txtTaxAmountSum.Tag = "";
            this.txtTaxAmountSum.Text = null;
            this.txtTaxAmountSum.Top = 0.03937008F;
            this.txtTaxAmountSum.Width = 1.335039F;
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
            // lblTaxSum
            // 
            this.lblTaxSum.DataField = "";
            this.lblTaxSum.Height = 0.1653543F;
            this.lblTaxSum.HyperLink = null;
            this.lblTaxSum.Left = 0F;
            this.lblTaxSum.MultiLine = false;
            this.lblTaxSum.Name = "lblTaxSum";
            this.lblTaxSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
    "d; text-align: right; ddo-char-set: 238";
            this.lblTaxSum.Text = "{lblTaxSum::UKUPNO:}";
            this.lblTaxSum.Top = 0.03937008F;
            this.lblTaxSum.Width = 0.6082678F;
            // 
            // SubRptTaxRecapitulation
            // 
            this.PageSettings.PaperHeight = 11F;
            this.MasterReport = false;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.149606F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
            "t: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
            "tyle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmountSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmountSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxSum)).EndInit();

        }
        #endregion



        #region Variable declaration

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;

        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;

        private Label lblBaseTaxAmount;

        private Label lblTax;

        private Label lblTaxAmount;

        private Line lineHeader;

        private TextBox txtBaseTaxAmount;

        private TextBox txtTax;

        private TextBox txtTaxAmount;

        private TextBox txtBaseTaxAmountSum;

        private TextBox txtTaxAmountSum;

        private Line lineFooter;

        private Label lblTaxSum;

        #endregion
    }
}
