/*
 * Lays out an ActiveReports section report with one row per customer record: name, OIB, amount,
 * PDV and amount with PDV, and grand totals of the three amounts in the report footer. The
 * constructor builds the designer controls and then hooks the report events. At report start the
 * name template and date range are read from the settings. Each fetched record then has its
 * Partner field rewritten from that template, and each formatted detail row flips its background
 * colour. Page setting changes re-run the column layout against the current print width.
 */
using System;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Extensibility;

namespace obdaDor.Reports.BillByCustomersList
{
    public class RptBillByCustomersList : RptMain
    {
        /// <summary>
        /// Counts formatted detail rows, and its parity picks the row colour: row 0 is White, row 1
        /// is WhiteSmoke, row 2 is White again.
        /// </summary>
        private long Counter { get; set; }

        /// <summary>
        /// Read once at report start and kept for every fetch. An empty template leaves the Partner
        /// field as the data source supplied it.
        /// </summary>
        private string CustomerNameFormat { get; set; } = "";

        private string CustomerName { get; set; } = "";

        /// <summary>
        /// InitializeComponent must run first, because Init subscribes to detail.Format and detail
        /// is null until the designer code creates it.
        /// </summary>
        public RptBillByCustomersList(Utils.ReportSettings pSettings)
          : base(pSettings)
        {
            this.InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            base.ReportStart += new System.EventHandler(this.RptReportStart);
            base.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptFetchData);
            this.detail.Format += new System.EventHandler(this.DetailFormat);
        }

        private void DetailFormat(object sender, System.EventArgs e)
        {
            this.detail.BackColor = ((this.Counter % 2) == 0) ? Color.White : Color.WhiteSmoke;
            this.Counter++;
        }

        /// <summary>
        /// Customer column takes whatever width the fixed columns leave; the others follow it left
        /// to right. With PrintWidth 7.090552, three 1.181102 columns and OIB 1.02874, the customer
        /// width is 2.518506; with PrintOIB off it grows to 3.547246.
        /// </summary>
        private void InitLayout()
        {
            this.lblOIB.Width = Utils.Utils.ToBool(this.Settings.Get("PrintOIB", Utils.SettingType.Variable)) ? this.lblOIB.Width : 0;
            this.txtOIB.Width = this.lblOIB.Width;

            this.lblHeading.Width = this.PrintWidth;
            this.lineHeader.Width = this.PrintWidth;
            this.lineDetail.Width = this.PrintWidth;

            this.lblCustomer.Width = this.PrintWidth - (
                this.lblOIB.Width +
                this.lblAmount.Width +
                this.lblPDV.Width +
                this.lblFinalAmount.Width
                );
            this.lblOIB.Left = this.lblCustomer.Left + this.lblCustomer.Width;
            this.lblAmount.Left = this.lblOIB.Left + this.lblOIB.Width;
            this.lblPDV.Left = this.lblAmount.Left + this.lblAmount.Width;
            this.lblFinalAmount.Left = this.lblPDV.Left + this.lblPDV.Width;

            this.txtCustomer.Width = this.lblCustomer.Width;
            this.txtOIB.Left = this.txtCustomer.Left + this.txtCustomer.Width;
            this.txtAmount.Left = this.txtOIB.Left + this.txtOIB.Width;
            this.txtPDV.Left = this.txtAmount.Left + this.txtAmount.Width;
            this.txtFinalAmount.Left = this.txtPDV.Left + this.txtPDV.Width;

            this.lineFooterSum.Left = this.PrintWidth - (
                this.txtSumAmount.Width +
                this.txtSumFinalAmount.Width +
                this.txtSumIznosPDV.Width +
                this.lblFooterSum.Width
                );
            this.txtSumFinalAmount.Left = this.PrintWidth - this.txtSumFinalAmount.Width;
            this.txtSumIznosPDV.Left = this.txtSumFinalAmount.Left - this.txtSumIznosPDV.Width;
            this.txtSumAmount.Left = this.txtSumIznosPDV.Left - this.txtSumAmount.Width;
            this.lblFooterSum.Left = this.txtSumAmount.Left - this.lblFooterSum.Width;
        }

        /// <summary>
        /// Only a switch to landscape re-runs the layout here; any other orientation leaves the
        /// current positions.
        /// </summary>
        public override void PageOrientationChanged(PageOrientation pPageOrientation)
        {
            if (pPageOrientation == PageOrientation.Landscape)
            {
                this.InitLayout();
            }
        }

        public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
        {
            this.InitLayout();
        }

        /// <summary>
        /// The heading keeps its designer text and gains " DateBegin - DateEnd" from the settings,
        /// appended with +=.
        /// </summary>
        private void RptReportStart(object sender, System.EventArgs e)
        {
            this.Util = Utils.ReportUtil.ReportStart(this, "RptBillByCustomersList", this.Settings);
            this.CustomerNameFormat = Utils.Utils.ToStr(this.Settings.Get("CustomerNameFormat", Utils.SettingType.Variable));
            this.lblHeading.Text += " " + Utils.Utils.ToStr(this.Settings.Get("DateBegin", Utils.SettingType.Variable)) +
                                    " - " + Utils.Utils.ToStr(this.Settings.Get("DateEnd", Utils.SettingType.Variable));
        }

        /// <summary>
        /// Runs for each record before it is bound. Each $Token$ in the template is replaced in
        /// turn by the matching field value, and tokens absent from the template are simply not
        /// found. For example, "$Sifra$ $Naziv$" with IDPartner 17 and Partner "X" gives "17 X".
        /// </summary>
        private void RptFetchData(object sender, FetchEventArgs eArgs)
        {
            if (!Utils.Utils.IsEmpty(this.CustomerNameFormat))
            {
                this.CustomerName = this.CustomerNameFormat;
                this.CustomerName = this.CustomerName.Replace("$Sifra$", Utils.Utils.ToStr(this.Fields["IDPartner"].Value));
                this.CustomerName = this.CustomerName.Replace("$Naziv$", Utils.Utils.ToStr(this.Fields["Partner"].Value));
                this.CustomerName = this.CustomerName.Replace("$Adresa$", Utils.Utils.ToStr(this.Fields["Adresa"].Value));
                this.CustomerName = this.CustomerName.Replace("$Posta$", Utils.Utils.ToStr(this.Fields["Posta"].Value));
                this.CustomerName = this.CustomerName.Replace("$Mjesto$", Utils.Utils.ToStr(this.Fields["Mjesto"].Value));
                this.CustomerName = this.CustomerName.Replace("$Drzava$", Utils.Utils.ToStr(this.Fields["Drzava"].Value));
                this.CustomerName = this.CustomerName.Replace("$OIB$", Utils.Utils.ToStr(this.Fields["OIB"].Value));
                this.CustomerName = this.CustomerName.Replace("$PDVID$", Utils.Utils.ToStr(this.Fields["PDVID"].Value));
                this.CustomerName = this.CustomerName.Replace("$MatBr$", Utils.Utils.ToStr(this.Fields["MatBr"].Value));
                this.CustomerName = this.CustomerName.Replace("$Telefon$", Utils.Utils.ToStr(this.Fields["Telefon"].Value));
                this.CustomerName = this.CustomerName.Replace("$Fax$", Utils.Utils.ToStr(this.Fields["Fax"].Value));
                this.Fields["Partner"].Value = this.CustomerName;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptBillByCustomersList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblOIB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPDV = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblCustomer = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtCustomer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPDV = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtOIB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineDetail = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.fldHeading = new GrapeCity.ActiveReports.Data.Field();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.lblFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtSumFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumIznosPDV = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            ((System.ComponentModel.ISupportInitialize)(this.lblOIB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumFinalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumIznosPDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblOIB,
            this.lblHeading,
            this.lblPDV,
            this.lblFinalAmount,
            this.lineHeader,
            this.lblCustomer,
            this.lblAmount});
            this.pageHeader.Height = 1.181102F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblOIB
            // 
            this.lblOIB.DataField = "lblOIB";
            this.lblOIB.Height = 0.1653543F;
            this.lblOIB.HyperLink = null;
            this.lblOIB.Left = 2.518504F;
            this.lblOIB.MultiLine = false;
            this.lblOIB.Name = "lblOIB";
            this.lblOIB.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bo" +
    "ld; ddo-char-set: 238";
            this.lblOIB.Text = "{lblOIB::OIB}";
            this.lblOIB.Top = 0.976378F;
            this.lblOIB.Width = 1.02874F;
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2696851F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 0F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-ali" +
    "gn: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::Rekapitulacija računa po kupcima:}";
            this.lblHeading.Top = 0.1968504F;
            this.lblHeading.Width = 7.090552F;
            // 
            // lblPDV
            // 
            this.lblPDV.DataField = "lblPDV";
            this.lblPDV.Height = 0.1653543F;
            this.lblPDV.HyperLink = null;
            this.lblPDV.Left = 4.728347F;
            this.lblPDV.MultiLine = false;
            this.lblPDV.Name = "lblPDV";
            this.lblPDV.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblPDV.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bo" +
    "ld; text-align: right; ddo-char-set: 238";
            this.lblPDV.Text = "{lblPDV::PDV}";
            this.lblPDV.Top = 0.976378F;
            this.lblPDV.Width = 1.181102F;
            // 
            // lblFinalAmount
            // 
            this.lblFinalAmount.DataField = "lblFinalAmount";
            this.lblFinalAmount.Height = 0.1653543F;
            this.lblFinalAmount.HyperLink = null;
            this.lblFinalAmount.Left = 5.909449F;
            this.lblFinalAmount.MultiLine = false;
            this.lblFinalAmount.Name = "lblFinalAmount";
            this.lblFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bo" +
    "ld; ddo-char-set: 238";
            this.lblFinalAmount.Text = "{lblFinalAmount::Iznos s PDV-om}";
            this.lblFinalAmount.Top = 0.976378F;
            this.lblFinalAmount.Width = 1.181102F;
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
            // lblCustomer
            // 
            this.lblCustomer.DataField = "lblCustomer";
            this.lblCustomer.Height = 0.1653543F;
            this.lblCustomer.HyperLink = null;
            this.lblCustomer.Left = 0F;
            this.lblCustomer.MultiLine = false;
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bo" +
    "ld; ddo-char-set: 238";
            this.lblCustomer.Text = "{lblCustomer::Kupac}";
            this.lblCustomer.Top = 0.976378F;
            this.lblCustomer.Width = 2.518504F;
            // 
            // lblAmount
            // 
            this.lblAmount.DataField = "lblAmount";
            this.lblAmount.Height = 0.1653543F;
            this.lblAmount.HyperLink = null;
            this.lblAmount.Left = 3.547244F;
            this.lblAmount.MultiLine = false;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bo" +
    "ld; text-align: right; ddo-char-set: 238";
            this.lblAmount.Text = "{lblAmount::Iznos}";
            this.lblAmount.Top = 0.976378F;
            this.lblAmount.Width = 1.181102F;
            // 
            // detail
            // 
            this.detail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtCustomer,
            this.txtFinalAmount,
            this.txtPDV,
            this.txtAmount,
            this.txtOIB,
            this.lineDetail});
            this.detail.Height = 0.1968504F;
            this.detail.Name = "detail";
            // 
            // txtCustomer
            // 
            this.txtCustomer.DataField = "Partner";
            this.txtCustomer.DistinctField = "";
            this.txtCustomer.Height = 0.1968504F;
            this.txtCustomer.Left = 0F;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align" +
    ": middle; ddo-char-set: 238";
            this.txtCustomer.SummaryGroup = "";
            this.txtCustomer.Text = null;
            this.txtCustomer.Top = 0F;
            this.txtCustomer.Width = 2.518504F;
            // 
            // txtFinalAmount
            // 
            this.txtFinalAmount.DataField = "UkIznos";
            this.txtFinalAmount.DistinctField = "";
            this.txtFinalAmount.Height = 0.1968504F;
            this.txtFinalAmount.Left = 5.909449F;
            this.txtFinalAmount.Name = "txtFinalAmount";
            this.txtFinalAmount.OutputFormat = resources.GetString("txtFinalAmount.OutputFormat");
            this.txtFinalAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtFinalAmount.SummaryGroup = "";
            this.txtFinalAmount.Text = null;
            this.txtFinalAmount.Top = 0F;
            this.txtFinalAmount.Width = 1.181103F;
            // 
            // txtPDV
            // 
            this.txtPDV.DataField = "IznosPDV";
            this.txtPDV.DistinctField = "";
            this.txtPDV.Height = 0.1968504F;
            this.txtPDV.Left = 4.728347F;
            this.txtPDV.Name = "txtPDV";
            this.txtPDV.OutputFormat = resources.GetString("txtPDV.OutputFormat");
            this.txtPDV.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtPDV.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtPDV.SummaryGroup = "";
            this.txtPDV.Text = null;
            this.txtPDV.Top = 0F;
            this.txtPDV.Width = 1.181103F;
            // 
            // txtAmount
            // 
            this.txtAmount.DataField = "Iznos";
            this.txtAmount.DistinctField = "";
            this.txtAmount.Height = 0.1968504F;
            this.txtAmount.Left = 3.547244F;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.OutputFormat = resources.GetString("txtAmount.OutputFormat");
            this.txtAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtAmount.SummaryGroup = "";
            this.txtAmount.Text = null;
            this.txtAmount.Top = 0F;
            this.txtAmount.Width = 1.181103F;
            // 
            // txtOIB
            // 
            this.txtOIB.DataField = "OIB";
            this.txtOIB.DistinctField = "";
            this.txtOIB.Height = 0.1968504F;
            this.txtOIB.Left = 2.518504F;
            this.txtOIB.Name = "txtOIB";
            this.txtOIB.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align" +
    ": middle; ddo-char-set: 238";
            this.txtOIB.SummaryGroup = "";
            this.txtOIB.Text = null;
            this.txtOIB.Top = 0F;
            this.txtOIB.Width = 1.02874F;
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
            // fldHeading
            // 
            this.fldHeading.DefaultValue = null;
            this.fldHeading.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Expression;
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
            this.txtSumFinalAmount,
            this.txtSumIznosPDV,
            this.txtSumAmount});
            this.reportFooter.Height = 0.3831201F;
            this.reportFooter.Name = "reportFooter";
            // 
            // lblFooterSum
            // 
            this.lblFooterSum.Height = 0.1574803F;
            this.lblFooterSum.HyperLink = null;
            this.lblFooterSum.Left = 2.518504F;
            this.lblFooterSum.Name = "lblFooterSum";
            this.lblFooterSum.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
            this.lblFooterSum.Text = "{lblFooterSum::Sveukupno:}";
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
            // txtSumFinalAmount
            // 
            this.txtSumFinalAmount.DataField = "UkIznos";
            this.txtSumFinalAmount.DistinctField = "UkIznos";
            this.txtSumFinalAmount.Height = 0.1968504F;
            this.txtSumFinalAmount.Left = 5.909449F;
            this.txtSumFinalAmount.Name = "txtSumFinalAmount";
            this.txtSumFinalAmount.OutputFormat = resources.GetString("txtSumFinalAmount.OutputFormat");
            this.txtSumFinalAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumFinalAmount.SummaryGroup = "";
            this.txtSumFinalAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumFinalAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumFinalAmount.Text = null;
            this.txtSumFinalAmount.Top = 0.1275591F;
            this.txtSumFinalAmount.Width = 1.181103F;
            // 
            // txtSumIznosPDV
            // 
            this.txtSumIznosPDV.DataField = "IznosPDV";
            this.txtSumIznosPDV.DistinctField = "IznosPDV";
            this.txtSumIznosPDV.Height = 0.1968504F;
            this.txtSumIznosPDV.Left = 4.728347F;
            this.txtSumIznosPDV.Name = "txtSumIznosPDV";
            this.txtSumIznosPDV.OutputFormat = resources.GetString("txtSumIznosPDV.OutputFormat");
            this.txtSumIznosPDV.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumIznosPDV.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumIznosPDV.SummaryGroup = "";
            this.txtSumIznosPDV.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumIznosPDV.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumIznosPDV.Text = null;
            this.txtSumIznosPDV.Top = 0.1275591F;
            this.txtSumIznosPDV.Width = 1.181103F;
            // 
            // txtSumAmount
            // 
            this.txtSumAmount.DataField = "Iznos";
            this.txtSumAmount.DistinctField = "Iznos";
            this.txtSumAmount.Height = 0.1968504F;
            this.txtSumAmount.Left = 3.547244F;
            this.txtSumAmount.Name = "txtSumAmount";
            this.txtSumAmount.OutputFormat = resources.GetString("txtSumAmount.OutputFormat");
            this.txtSumAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumAmount.SummaryGroup = "";
            this.txtSumAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumAmount.Text = null;
            this.txtSumAmount.Top = 0.1275591F;
            this.txtSumAmount.Width = 1.181103F;
            // 
            // reportInfoPages
            // 
            this.reportInfoPages.CanShrink = true;
            this.reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
            this.reportInfoPages.Height = 0.2362205F;
            this.reportInfoPages.Left = 3.151575F;
            this.reportInfoPages.MultiLine = false;
            this.reportInfoPages.Name = "reportInfoPages";
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-al" +
    "ign: middle; ddo-char-set: 238";
            this.reportInfoPages.Top = 0F;
            this.reportInfoPages.Width = 0.7874014F;
            // 
            // RptBillByCustomersList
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
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
            "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblOIB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumFinalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumIznosPDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
        }
        #endregion

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblOIB;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPDV;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFinalAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFinalAmount;
        /// <summary>
        /// Calculated field whose formula is =Partner, so it reads the same Partner value that
        /// RptFetchData overwrites.
        /// </summary>
        private GrapeCity.ActiveReports.Data.Field fldHeading;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCustomer;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCustomer;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtOIB;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPDV;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFooterSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineFooterSum;
        /// <summary>
        /// The three footer totals use SubTotal with SummaryRunning.All, so each sums its field
        /// over every detail record in the report.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumFinalAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumIznosPDV;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumAmount;
        /// <summary>
        /// Hidden in the designer, yet InitLayout still stretches it to the print width.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo reportInfoPages;
    }
}
