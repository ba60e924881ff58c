/*
 * Lays out and fills an invoice subreport that recapitulates discounts, grouped by tax rate. The
 * constructor stores the currency alignment and the tax count, then Init wires the format handlers
 * and hides the tax grouping and report footer unless there is more than one tax.
 * PrintWidthChanged reruns InitLayout to place the columns, while the per-record handlers show or
 * hide rows by the Type field and fill the group header.
 */
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
    public partial class SubRptDiscountRecapitulation : RptMain
    {
        /// <summary>
        /// Holds the group label's original text, which contains the $Tax$ placeholder, captured on
        /// the first group header.
        /// </summary>
        private string TaxText { get; set; }
        private TextAlignment CurrencyTextAlignment { get; set; } = TextAlignment.Center;
        private int DiscountTaxCount { get; set; } = 1;

        public SubRptDiscountRecapitulation(ReportSettings pSettings, TextAlignment pCurrencyTextAlignment, int pDiscountTaxCount) : base(pSettings) {
            // The controls must exist before Init runs, and both fields are assigned before Init
            // because it reads them.
            InitializeComponent();
            CurrencyTextAlignment = pCurrencyTextAlignment;
            DiscountTaxCount = pDiscountTaxCount;
            Init();
        }

        private void Init() {

            this.groupHeaderTax.Format+=GroupHeaderTaxFormat;
            this.detail.Format += DetailFormat;

            txtDiscount.OutputFormat = "#,##0.00";
            txtAmountWithDiscount.OutputFormat = "#,##0.00";

            txtCurrency.Alignment = CurrencyTextAlignment;
            txtCurrencyAmountWithDiscount.Alignment = CurrencyTextAlignment;
            this.groupHeaderTax.Visible = DiscountTaxCount > 1;
            this.groupFooterTax.Visible = groupHeaderTax.Visible;
            this.reportFooter.Visible = DiscountTaxCount > 1;
        }

        private void InitLayout() {
            lblGroupTax.Width = PrintWidth;
            txtCurrency.Width = Utils.Utils.MmToInches(9);
            txtCurrencyAmountWithDiscount.Width = txtCurrency.Width;
            txtDiscount.Width = Utils.Utils.MmToInches(26);
            txtAmountWithDiscount.Width = txtDiscount.Width;
            // The name column takes whatever width remains after the 9 mm currency column and the
            // 26 mm amount column, so it is PrintWidth minus 35 mm.
            txtDiscountName.Width = PrintWidth - txtCurrency.Width-txtDiscount.Width;
            lblAmountWithDiscount.Width = txtDiscountName.Width;
            txtDiscountName.Left = 0;
            lblAmountWithDiscount.Left = 0;
            txtDiscount.Left = txtDiscountName.Left + txtDiscountName.Width;
            txtAmountWithDiscount.Left = lblAmountWithDiscount.Left + lblAmountWithDiscount.Width;
            txtCurrency.Left = txtDiscount.Left + txtDiscount.Width;
            txtCurrencyAmountWithDiscount.Left = txtAmountWithDiscount.Left + txtAmountWithDiscount.Width;
        }

        public override void PrintWidthChanged(float pPrintWidth) {
            PrintWidth = pPrintWidth;
            this.InitLayout();
        }

        private void DetailFormat(object sender, System.EventArgs e) {
            // The separator line appears only on UK or UE rows, and when there is just one tax, UB
            // and UE rows are hidden entirely.
            this.lineDetail.Visible = this.GetField<string>("Type").Equals("UK") || this.GetField<string>("Type").Equals("UE");
            this.detail.Visible = DiscountTaxCount > 1 || !(this.GetField<string>("Type").Equals("UB") || this.GetField<string>("Type").Equals("UE"));
        }

        private void GroupHeaderTaxFormat(object sender, System.EventArgs e) {
            // Without this cache, the second group would find no placeholder left in the label to
            // replace.
            if (TaxText == null)
                TaxText = this.lblGroupTax.Text;
            // Tax is read as an integer in hundredths, so a value of 2000 prints as 20.00.
            this.lblGroupTax.Text = TaxText.Replace("$Tax$", (Utils.Utils.ToInt(this.GetField<string>("Tax"), -1, true) / 100.0).ToString("0.00"));
            this.txtAmountWithDiscount.Value = this.GetField<double>("AmountWithDiscount");
            this.txtCurrencyAmountWithDiscount.Text = this.GetField<string>("InvCurrency");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
