/*
 * Builds a printable list of invoices with amount, paid and unpaid columns and grand totals in the
 * report footer. The constructor creates the designer controls first, then attaches report-start,
 * fetch-data and detail-format handlers. At report start a customer-name template is read from
 * settings; each fetched row then has its Partner field rebuilt from that template before the
 * detail row is formatted. Column geometry is recomputed by InitLayout when page settings change
 * or the orientation becomes landscape. Alternating row shading depends on a counter shared across
 * detail formats.
 */
using System;
using System.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.PaymentList
{
    public class RptPaymentList : RptMain
    {
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInvoice;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPayAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNotPayAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNotPayAmount;
        private GrapeCity.ActiveReports.Data.Field fldHeading;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCustomer;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCustomer;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLastPayment;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPayAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFooterSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineFooterSum;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumNotPayAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumPayAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo reportInfoPages;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInvoiceDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLastPayment;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPaymentType;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPaymentType;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtInvoiceDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtInvoice;

        public RptPaymentList(ReportSettings pSettings) : base(pSettings)
        {
            // InitializeComponent must run before Init, because Init subscribes to detail.Format
            // and detail is only created here.
            InitializeComponent();
            Init();
            
        }


        /// <summary>
        /// Counts formatted detail rows; its parity chooses the row background.
        /// </summary>
        private long Counter { get; set; }
        /// <summary>
        /// Template holding $...$ placeholders. When empty, fetched rows keep their original
        /// Partner value.
        /// </summary>
        private string CustomerNameFormat { get; set; } = "";
        private string CustomerName { get; set; } = "";

        #region Methods

        /// <summary>
        /// Called once from the constructor, so each handler is attached a single time.
        /// </summary>
        private void Init()
        {
            ReportStart += RptReportStart;
            FetchData += RptFetchData;
            detail.Format += DetailFormat;
        }

        private void DetailFormat(object sender, EventArgs eArgs)
        {
            // Counter 0 gives White, 1 gives WhiteSmoke, 2 gives White, so the first row is white
            // even though the designer default is WhiteSmoke.
            detail.BackColor = Counter % 2 == 0 ? Color.White : Color.WhiteSmoke;
            Counter++;
            
            
        }


        /// <summary>
        /// Lays the columns out left to right across PrintWidth. The customer column takes whatever
        /// width is left after the fixed and optional columns. For example, with all three optional
        /// columns off, it gets PrintWidth minus MmToInches(16) and three times MmToInches(24).
        /// </summary>
        private void InitLayout()
        {
            lblInvoice.Width = Utils.Utils.MmToInches(16);
            lblAmount.Width = Utils.Utils.MmToInches(24);
            lblPayAmount.Width = lblAmount.Width;
            lblNotPayAmount.Width = lblAmount.Width;
            // An optional column gets width 0 unless its setting converts to true. The next column
            // then starts at the same Left, so a hidden column takes no space.
            lblPaymentType.Width = Utils.Utils.ToBool(Settings.Get("ShowPaymentType", SettingType.Variable), false) ? Utils.Utils.MmToInches(26) : 0;
            lblLastPayment.Width = Utils.Utils.ToBool(Settings.Get("ShowLastPayment", SettingType.Variable), false) ? Utils.Utils.MmToInches(20) : 0;
            lblInvoiceDate.Width = Utils.Utils.ToBool(Settings.Get("ShowInvoiceDate", SettingType.Variable), false) ? Utils.Utils.MmToInches(19) : 0;            
            lblCustomer.Width = PrintWidth - (lblInvoice.Width + lblInvoiceDate.Width + lblPaymentType.Width + lblLastPayment.Width + lblAmount.Width + lblPayAmount.Width + lblNotPayAmount.Width);

            // Each column starts where the previous one ends. The order is invoice, date,
            // customer, payment type, last payment, amount, paid, unpaid.
            lblInvoiceDate.Left = lblInvoice.Left + lblInvoice.Width;
            lblCustomer.Left = lblInvoiceDate.Left + lblInvoiceDate.Width;
            lblPaymentType.Left = lblCustomer.Left + lblCustomer.Width;
            lblLastPayment.Left = lblPaymentType.Left + lblPaymentType.Width;
            lblAmount.Left = lblLastPayment.Left + lblLastPayment.Width;
            lblPayAmount.Left = lblAmount.Left + lblAmount.Width;
            lblNotPayAmount.Left = lblPayAmount.Left + lblPayAmount.Width;

            // Detail text boxes copy the header geometry so that the values sit under their
            // headings.
            txtInvoice.Left = lblInvoice.Left;
            txtInvoiceDate.Left = lblInvoiceDate.Left;
            txtCustomer.Left = lblCustomer.Left;
            txtPaymentType.Left = lblPaymentType.Left;
            txtLastPayment.Left = lblLastPayment.Left;
            txtAmount.Left = lblAmount.Left;
            txtPayAmount.Left = lblPayAmount.Left;
            txtNotPayAmount.Left = lblNotPayAmount.Left;

            txtInvoice.Width  = lblInvoice.Width;
            txtInvoiceDate.Width = lblInvoiceDate.Width;
            txtCustomer.Width = lblCustomer.Width;
            txtPaymentType.Width = lblPaymentType.Width;
            txtLastPayment.Width = lblLastPayment.Width;
            txtAmount.Width = lblAmount.Width;
            txtPayAmount.Width = lblPayAmount.Width;
            txtNotPayAmount.Width = lblNotPayAmount.Width;


            // The total label ends exactly at lblAmount.Left. The three sum boxes therefore line
            // up under the amount, paid and unpaid columns.
            lblFooterSum.Left = lblAmount.Left - Utils.Utils.MmToInches(40);
            lblFooterSum.Width = Utils.Utils.MmToInches(40);
            txtSumAmount.Left = lblFooterSum.Left + lblFooterSum.Width;
            txtSumAmount.Width = lblAmount.Width;
            txtSumPayAmount.Left = txtSumAmount.Left + txtSumAmount.Width;
            txtSumPayAmount.Width = lblPayAmount.Width;
            txtSumNotPayAmount.Left = txtSumPayAmount.Left + txtSumPayAmount.Width;
            txtSumNotPayAmount.Width = lblNotPayAmount.Width;




            lblHeading.Width = PrintWidth;
            lineHeader.Width = PrintWidth;
            lineDetail.Width = PrintWidth;
            // The designer places this line at 2.518504, so Left is reset before it is stretched
            // to the full print width.
            lineFooterSum.Left = 0;
            lineFooterSum.Width = PrintWidth;
            // Centres the page-number box within the printable width.
            reportInfoPages.Left = (PrintWidth / 2) - (reportInfoPages.Width / 2);

        }


        #endregion Methods

        #region Events

        /// <summary>
        /// Only a switch to landscape triggers relayout here; a switch to portrait does not call
        /// InitLayout from this handler.
        /// </summary>
        public override void PageOrientationChanged(GrapeCity.ActiveReports.Document.Section.PageOrientation pPageOrientation)
        {
            if (pPageOrientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape)
            {
                InitLayout();
            }

            
        }


        /// <summary>
        /// Every width in InitLayout derives from PrintWidth, so any page-settings change
        /// recomputes the layout.
        /// </summary>
        public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
        {
            InitLayout();
        }


        private void RptReportStart(object sender, EventArgs e)
        {   
            Util = ReportUtil.ReportStart(this, "RptPaymentList", this.Settings, false);
            // Read once per run and reused for every fetched row.
            CustomerNameFormat = Utils.Utils.ToStr(Settings.Get("CustomerNameFormat", SettingType.Variable), "");
        }


        /// <summary>
        /// Runs for each fetched row and replaces the Partner value with the expanded template.
        /// txtCustomer binds that value, and the fldHeading formula refers to it. For example, the
        /// template "$Sifra$ - $Naziv$" with IDPartner 15 and Partner "Acme" yields "15 - Acme".
        /// </summary>
        private void RptFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
        {

            if (!CustomerNameFormat.IsEmpty())
            {

                // Restarting from the template on every row keeps the previous row's substitutions
                // from carrying over.
                CustomerName = CustomerNameFormat;

                CustomerName = CustomerName.Replace("$Sifra$", Utils.Utils.ToStr(this.Fields["IDPartner"].Value));
                // This line reads the original Partner value; the write-back further down happens
                // only after all substitutions are done.
                CustomerName = CustomerName.Replace("$Naziv$", Utils.Utils.ToStr(this.Fields["Partner"].Value));
                CustomerName = CustomerName.Replace("$Adresa$", Utils.Utils.ToStr(this.Fields["Adresa"].Value));
                CustomerName = CustomerName.Replace("$Posta$", Utils.Utils.ToStr(this.Fields["Posta"].Value));
                CustomerName = CustomerName.Replace("$Mjesto$", Utils.Utils.ToStr(this.Fields["Mjesto"].Value));
                CustomerName = CustomerName.Replace("$Drzava$", Utils.Utils.ToStr(this.Fields["Drzava"].Value));
                CustomerName = CustomerName.Replace("$OIB$", Utils.Utils.ToStr(this.Fields["OIB"].Value));
                CustomerName = CustomerName.Replace("$PDVID$", Utils.Utils.ToStr(this.Fields["PDVID"].Value));
                CustomerName = CustomerName.Replace("$MatBr$", Utils.Utils.ToStr(this.Fields["MatBr"].Value));
                CustomerName = CustomerName.Replace("$Telefon$", Utils.Utils.ToStr(this.Fields["Telefon"].Value));
                CustomerName = CustomerName.Replace("$Fax$", Utils.Utils.ToStr(this.Fields["Fax"].Value));


                this.Fields["Partner"].Value = CustomerName;

            }
        }

        #endregion Events

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, binds the detail boxes to row fields and adds the sections in
        /// order: report header, page header, detail, page footer, report footer. The three footer
        /// boxes are grand totals with SummaryRunning.All. Designer positions here are starting
        /// values that InitLayout replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptPaymentList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblInvoice = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPayAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNotPayAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblCustomer = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInvoiceDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLastPayment = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPaymentType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtCustomer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtNotPayAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPayAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLastPayment = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineDetail = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtPaymentType = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtInvoiceDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtInvoice = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.fldHeading = new GrapeCity.ActiveReports.Data.Field();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.lblFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineFooterSum = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtSumNotPayAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumPayAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSumAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumNotPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumPayAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblInvoice,
            this.lblHeading,
            this.lblPayAmount,
            this.lblNotPayAmount,
            this.lineHeader,
            this.lblCustomer,
            this.lblAmount,
            this.lblInvoiceDate,
            this.lblLastPayment,
            this.lblPaymentType});
            this.pageHeader.Height = 1.181102F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblInvoice
            // 
            this.lblInvoice.DataField = "";
            this.lblInvoice.Height = 0.1653543F;
            this.lblInvoice.HyperLink = null;
            this.lblInvoice.Left = 0F;
            this.lblInvoice.MultiLine = false;
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; ddo-char-set: 238";
            this.lblInvoice.Text = "{lblInvoice::Račun}";
            this.lblInvoice.Top = 0.9760001F;
            this.lblInvoice.Width = 0.633F;
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2696851F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 0F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-al" +
    "ign: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::Evidencija plaćanja računa}";
            this.lblHeading.Top = 0.1968504F;
            this.lblHeading.Width = 7.090552F;
            // 
            // lblPayAmount
            // 
            this.lblPayAmount.DataField = "";
            this.lblPayAmount.Height = 0.1653543F;
            this.lblPayAmount.HyperLink = null;
            this.lblPayAmount.Left = 4.947F;
            this.lblPayAmount.MultiLine = false;
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; text-align: right; ddo-char-set: 238";
            this.lblPayAmount.Text = "{lblPayAmount::Plaćeno}";
            this.lblPayAmount.Top = 0.9760001F;
            this.lblPayAmount.Width = 1.077102F;
            // 
            // lblNotPayAmount
            // 
            this.lblNotPayAmount.DataField = "";
            this.lblNotPayAmount.Height = 0.1653543F;
            this.lblNotPayAmount.HyperLink = null;
            this.lblNotPayAmount.Left = 6.024F;
            this.lblNotPayAmount.MultiLine = false;
            this.lblNotPayAmount.Name = "lblNotPayAmount";
            this.lblNotPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; text-align: right; ddo-char-set: 238";
            this.lblNotPayAmount.Text = "{lblNotPayAmount::Neplaćeno}";
            this.lblNotPayAmount.Top = 0.976378F;
            this.lblNotPayAmount.Width = 1.066551F;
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
            this.lblCustomer.DataField = "";
            this.lblCustomer.Height = 0.1653543F;
            this.lblCustomer.HyperLink = null;
            this.lblCustomer.Left = 1.256F;
            this.lblCustomer.MultiLine = false;
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; ddo-char-set: 238";
            this.lblCustomer.Text = "{lblCustomer::Kupac}";
            this.lblCustomer.Top = 0.9760001F;
            this.lblCustomer.Width = 1.352F;
            // 
            // lblAmount
            // 
            this.lblAmount.DataField = "";
            this.lblAmount.Height = 0.1653543F;
            this.lblAmount.HyperLink = null;
            this.lblAmount.Left = 3.883F;
            this.lblAmount.MultiLine = false;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; text-align: right; ddo-char-set: 238";
            this.lblAmount.Text = "{lblAmount::Iznos}";
            this.lblAmount.Top = 0.9760001F;
            this.lblAmount.Width = 1.064102F;
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.DataField = "";
            this.lblInvoiceDate.Height = 0.1653543F;
            this.lblInvoiceDate.HyperLink = null;
            this.lblInvoiceDate.Left = 0.6329999F;
            this.lblInvoiceDate.MultiLine = false;
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; ddo-char-set: 238";
            this.lblInvoiceDate.Text = "{lblInvoiceDate::Datum rač.}";
            this.lblInvoiceDate.Top = 0.9760001F;
            this.lblInvoiceDate.Width = 0.6230001F;
            // 
            // lblLastPayment
            // 
            this.lblLastPayment.DataField = "";
            this.lblLastPayment.Height = 0.1653543F;
            this.lblLastPayment.HyperLink = null;
            this.lblLastPayment.Left = 3.429F;
            this.lblLastPayment.MultiLine = false;
            this.lblLastPayment.Name = "lblLastPayment";
            this.lblLastPayment.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; ddo-char-set: 238";
            this.lblLastPayment.Text = "{lblLastPayment::Zadnja upl.}";
            this.lblLastPayment.Top = 0.9760001F;
            this.lblLastPayment.Width = 0.4539999F;
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.DataField = "";
            this.lblPaymentType.Height = 0.1653543F;
            this.lblPaymentType.HyperLink = null;
            this.lblPaymentType.Left = 2.608F;
            this.lblPaymentType.MultiLine = false;
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: b" +
    "old; ddo-char-set: 238";
            this.lblPaymentType.Text = "{lblPaymentType::Način plaćanja}";
            this.lblPaymentType.Top = 0.9760001F;
            this.lblPaymentType.Width = 0.821F;
            // 
            // detail
            // 
            this.detail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtCustomer,
            this.txtNotPayAmount,
            this.txtPayAmount,
            this.txtAmount,
            this.txtLastPayment,
            this.lineDetail,
            this.txtPaymentType,
            this.txtInvoiceDate,
            this.txtInvoice});
            this.detail.Height = 0.1968504F;
            this.detail.Name = "detail";
            // 
            // txtCustomer
            // 
            this.txtCustomer.DataField = "Partner";
            this.txtCustomer.DistinctField = "";
            this.txtCustomer.Height = 0.1968504F;
            this.txtCustomer.Left = 1.256F;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-alig" +
    "n: middle; ddo-char-set: 238";
            this.txtCustomer.SummaryGroup = "";
            this.txtCustomer.Text = null;
            this.txtCustomer.Top = 0F;
            this.txtCustomer.Width = 1.352F;
            // 
            // txtNotPayAmount
            // 
            this.txtNotPayAmount.DataField = "Neplaceno";
            this.txtNotPayAmount.DistinctField = "";
            this.txtNotPayAmount.Height = 0.1968504F;
            this.txtNotPayAmount.Left = 6.024F;
            this.txtNotPayAmount.Name = "txtNotPayAmount";
            this.txtNotPayAmount.OutputFormat = resources.GetString("txtNotPayAmount.OutputFormat");
            this.txtNotPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtNotPayAmount.SummaryGroup = "";
            this.txtNotPayAmount.Text = null;
            this.txtNotPayAmount.Top = 0F;
            this.txtNotPayAmount.Width = 1.066552F;
            // 
            // txtPayAmount
            // 
            this.txtPayAmount.DataField = "Placeno";
            this.txtPayAmount.DistinctField = "";
            this.txtPayAmount.Height = 0.1968504F;
            this.txtPayAmount.Left = 4.947F;
            this.txtPayAmount.Name = "txtPayAmount";
            this.txtPayAmount.OutputFormat = resources.GetString("txtPayAmount.OutputFormat");
            this.txtPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtPayAmount.SummaryGroup = "";
            this.txtPayAmount.Text = null;
            this.txtPayAmount.Top = 0F;
            this.txtPayAmount.Width = 1.077103F;
            // 
            // txtAmount
            // 
            this.txtAmount.DataField = "ZaPlatiti";
            this.txtAmount.DistinctField = "";
            this.txtAmount.Height = 0.1968504F;
            this.txtAmount.Left = 3.883F;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.OutputFormat = resources.GetString("txtAmount.OutputFormat");
            this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtAmount.SummaryGroup = "";
            this.txtAmount.Text = null;
            this.txtAmount.Top = 0F;
            this.txtAmount.Width = 1.064103F;
            // 
            // txtLastPayment
            // 
            this.txtLastPayment.DataField = "ZadnjaUplata";
            this.txtLastPayment.DistinctField = "";
            this.txtLastPayment.Height = 0.1968504F;
            this.txtLastPayment.Left = 3.429F;
            this.txtLastPayment.Name = "txtLastPayment";
            this.txtLastPayment.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-ali" +
    "gn: middle; ddo-char-set: 238";
            this.txtLastPayment.SummaryGroup = "";
            this.txtLastPayment.Text = null;
            this.txtLastPayment.Top = 0F;
            this.txtLastPayment.Width = 0.4537399F;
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
            // txtPaymentType
            // 
            this.txtPaymentType.DataField = "NacinPlacanja";
            this.txtPaymentType.DistinctField = "";
            this.txtPaymentType.Height = 0.1968504F;
            this.txtPaymentType.Left = 2.608F;
            this.txtPaymentType.Name = "txtPaymentType";
            this.txtPaymentType.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-ali" +
    "gn: middle; ddo-char-set: 238";
            this.txtPaymentType.SummaryGroup = "";
            this.txtPaymentType.Tag = "";
            this.txtPaymentType.Text = null;
            this.txtPaymentType.Top = 0F;
            this.txtPaymentType.Width = 0.8210001F;
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.DataField = "DatRac";
            this.txtInvoiceDate.DistinctField = "";
            this.txtInvoiceDate.Height = 0.1968504F;
            this.txtInvoiceDate.Left = 0.633F;
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-ali" +
    "gn: middle; ddo-char-set: 238";
            this.txtInvoiceDate.SummaryGroup = "";
            this.txtInvoiceDate.Text = null;
            this.txtInvoiceDate.Top = 0F;
            this.txtInvoiceDate.Width = 0.6227239F;
            // 
            // txtInvoice
            // 
            this.txtInvoice.DataField = "BrRac";
            this.txtInvoice.DistinctField = "";
            this.txtInvoice.Height = 0.1968504F;
            this.txtInvoice.Left = 0F;
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-ali" +
    "gn: middle; ddo-char-set: 238";
            this.txtInvoice.SummaryGroup = "";
            this.txtInvoice.Text = null;
            this.txtInvoice.Top = 0F;
            this.txtInvoice.Width = 0.633F;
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
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-al" +
    "ign: middle; ddo-char-set: 238";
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
            this.txtSumNotPayAmount,
            this.txtSumPayAmount,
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
            // txtSumNotPayAmount
            // 
            this.txtSumNotPayAmount.DataField = "Neplaceno";
            this.txtSumNotPayAmount.DistinctField = "Neplaceno";
            this.txtSumNotPayAmount.Height = 0.1968504F;
            this.txtSumNotPayAmount.Left = 5.909449F;
            this.txtSumNotPayAmount.Name = "txtSumNotPayAmount";
            this.txtSumNotPayAmount.OutputFormat = resources.GetString("txtSumNotPayAmount.OutputFormat");
            this.txtSumNotPayAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumNotPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumNotPayAmount.SummaryGroup = "";
            this.txtSumNotPayAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumNotPayAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumNotPayAmount.Text = null;
            this.txtSumNotPayAmount.Top = 0.1275591F;
            this.txtSumNotPayAmount.Width = 1.181103F;
            // 
            // txtSumPayAmount
            // 
            this.txtSumPayAmount.DataField = "Placeno";
            this.txtSumPayAmount.DistinctField = "Placeno";
            this.txtSumPayAmount.Height = 0.1968504F;
            this.txtSumPayAmount.Left = 4.728347F;
            this.txtSumPayAmount.Name = "txtSumPayAmount";
            this.txtSumPayAmount.OutputFormat = resources.GetString("txtSumPayAmount.OutputFormat");
            this.txtSumPayAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumPayAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: " +
    "right; vertical-align: middle; ddo-char-set: 238";
            this.txtSumPayAmount.SummaryGroup = "";
            this.txtSumPayAmount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSumPayAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumPayAmount.Text = null;
            this.txtSumPayAmount.Top = 0.1275591F;
            this.txtSumPayAmount.Width = 1.181103F;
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
            this.txtSumAmount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSumAmount.Text = null;
            this.txtSumAmount.Top = 0.1275591F;
            this.txtSumAmount.Width = 1.181103F;
            // 
            // RptPaymentList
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size:" +
                    " 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                    "alic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooterSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumNotPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumPayAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount)).EndInit();

        }
    }
}
