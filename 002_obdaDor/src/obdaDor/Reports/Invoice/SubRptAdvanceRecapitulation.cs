/*
 * Renders an ActiveReports subreport that groups records by their ID and prints, for each group, a
 * heading with the advance code and date, per-record tax base and tax rows, and a footer with
 * running tax and payment differences. The group header handler keeps two running totals,
 * TaxAmount and Amount, which carry over from one group to the next. The group footer prints those
 * totals. PrintWidthChanged re-lays out every row so that the amount and currency columns keep
 * fixed widths and the label column takes the rest of the width.
 */
#region Using directives

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

using obdaDor.Utils;

using SD = GrapeCity.ActiveReports.SectionReportModel;


#endregion


namespace obdaDor.Reports.Invoice
{
  public class SubRptAdvanceRecapitulation : RptMain
  {
    private SD.Detail detail;
    private SD.Label lblBaseTaxAmount;
    private SD.TextBox txtBaseTaxAmount;
    private SD.TextBox txtBaseTaxAmountCurrency;
    private SD.Label lblTaxAmount;
    private SD.TextBox txtTaxAmount;
    private SD.TextBox txtTaxAmountCurrency;

    private GrapeCity.ActiveReports.Data.Field fldGroupID;
    /// <summary>
    /// A running total kept across groups; if the caller presets it, the first header skips seeding
    /// it from TaxAmountSum.
    /// </summary>
    public double? TaxAmount { get; set; }
    public double? Amount { get; set; }
    private SD.ReportHeader reportHeader;
    private SD.ReportFooter reportFooter;
    private SD.GroupHeader groupHeaderAdvance;
    private SD.GroupFooter groupFooterAdvance;
    private SD.Label lblAdvanceAmount;
    private SD.TextBox txtAdvanceAmount;
    private SD.TextBox txtAdvanceAmountCurrency;
    /// <summary>
    /// Holds the designer text of lblAdvanceAmount, captured once at report start.
    /// </summary>
    private string HeaderText { get; set; }
    private SD.Line lineGroupHeader;
    private SD.Line lineGroupFooter;
    private SD.Label lblTaxDifference;

    private SD.TextBox txtTaxDifference;
    private SD.TextBox txtTaxDifferenceCurrency;
    private SD.Label lblPaymentDifference;
    private SD.TextBox txtPaymentDifference;
    private SD.TextBox txtPaymentDifferenceCurrency;
    private GrapeCity.ActiveReports.Data.Field fldBaseTaxAmount;
    private GrapeCity.ActiveReports.Data.Field fldTaxAmount;

    public SubRptAdvanceRecapitulation(ReportSettings pSettings)
        : base(pSettings)
    {
      InitializeComponent();
      Init();
    }

    private void Init()
    {
      ReportStart += new EventHandler(RptReportStart);
      groupHeaderAdvance.Format += new EventHandler(GroupHeaderAdvanceFormat);
      groupFooterAdvance.Format += new EventHandler(GroupFooterAdvanceFormat);


      // Amounts print with thousands separators and two decimals.
      txtAdvanceAmount.OutputFormat = "#,##0.00";
      txtBaseTaxAmount.OutputFormat = "#,##0.00";
      txtTaxAmount.OutputFormat = "#,##0.00";
      txtTaxDifference.OutputFormat = "#,##0.00";
      txtPaymentDifference.OutputFormat = "#,##0.00";
    }

    /// <summary>
    /// PrintWidth is set first because InitLayout reads it.
    /// </summary>
    public override void PrintWidthChanged(float pPrintWidth)
    {
      PrintWidth = pPrintWidth;
      InitLayout();
    }

    private void InitLayout()
    {
      var currencyColumnWidth = Utils.Utils.MmToInches(8f);
      var amountColumnWidth = Utils.Utils.MmToInches(22f);
      // The label column gets whatever width is left after the fixed amount and currency columns.
      var labelColumnWidth = PrintWidth - currencyColumnWidth - amountColumnWidth;

      lblAdvanceAmount.Width = labelColumnWidth;
      txtAdvanceAmount.Width = amountColumnWidth;
      txtAdvanceAmountCurrency.Width = currencyColumnWidth;

      lblBaseTaxAmount.Width = labelColumnWidth;
      txtBaseTaxAmount.Width = amountColumnWidth;
      txtBaseTaxAmountCurrency.Width = currencyColumnWidth;

      lblTaxAmount.Width = labelColumnWidth;
      txtTaxAmount.Width = amountColumnWidth;
      txtTaxAmountCurrency.Width = currencyColumnWidth;

      lblTaxDifference.Width = labelColumnWidth;
      txtTaxDifference.Width = amountColumnWidth;
      txtTaxDifferenceCurrency.Width = currencyColumnWidth;

      lblPaymentDifference.Width = labelColumnWidth;
      txtPaymentDifference.Width = amountColumnWidth;
      txtPaymentDifferenceCurrency.Width = currencyColumnWidth;

      // Each row runs left to right: label, amount, currency, and each control starts where the
      // previous one ends.
      lblAdvanceAmount.Left = 0;
      txtAdvanceAmount.Left = lblAdvanceAmount.Left + lblAdvanceAmount.Width;
      txtAdvanceAmountCurrency.Left = txtAdvanceAmount.Left + txtAdvanceAmount.Width;

      lblBaseTaxAmount.Left = 0;
      txtBaseTaxAmount.Left = lblBaseTaxAmount.Left + lblBaseTaxAmount.Width;
      txtBaseTaxAmountCurrency.Left = txtBaseTaxAmount.Left + txtBaseTaxAmount.Width;

      lblTaxAmount.Left = 0;
      txtTaxAmount.Left = lblTaxAmount.Left + lblTaxAmount.Width;
      txtTaxAmountCurrency.Left = txtTaxAmount.Left + txtTaxAmount.Width;

      lblTaxDifference.Left = 0;
      txtTaxDifference.Left = lblTaxDifference.Left + lblTaxDifference.Width;
      txtTaxDifferenceCurrency.Left = txtTaxDifference.Left + txtTaxDifference.Width;

      lblPaymentDifference.Left = 0;
      txtPaymentDifference.Left = lblPaymentDifference.Left + lblPaymentDifference.Width;
      txtPaymentDifferenceCurrency.Left = txtPaymentDifference.Left + txtPaymentDifference.Width;
    }

    private void RptReportStart(object sender, EventArgs e)
    {
      // Capturing the text before any group header runs keeps each group's heading built from the
      // original text, not from the previous group's result.
      HeaderText = lblAdvanceAmount.Text;
    }

    private void GroupHeaderAdvanceFormat(object sender, EventArgs e)
    {
      // When HeaderText is empty, no separating space is added, so the heading starts with the
      // code itself.
      lblAdvanceAmount.Text = HeaderText + (Utils.Utils.IsEmpty(HeaderText) ? "" : " ") + GetField<string>("Code") + " (" + GetField<DateTime>("CreateDate").ToString("dd.MM.yyyy")+")";

      // Seeding happens only while the total is still null, which in practice means only the first
      // group.
      if (!TaxAmount.HasValue)
      {
        TaxAmount = GetField<double>("TaxAmountSum");
      }

      if (!Amount.HasValue)
      {
        Amount = GetField<double>("AmountSum");
      }

      // Each group adds its own TaxAmount and Amount and rounds to cents, away from zero. For
      // example, AmountSum 100.00 with group amounts -40.00 and -25.00 gives 60.00 and then 35.00.
      TaxAmount = Math.Round(TaxAmount.Value + GetField<double>("TaxAmount"), 2, MidpointRounding.AwayFromZero);
      Amount = Math.Round(Amount.Value + GetField<double>("Amount"), 2, MidpointRounding.AwayFromZero);
    }

    private void GroupFooterAdvanceFormat(object sender, EventArgs e)
    {
      // Shows the totals as they stand after this group's header has added its amounts.
      txtTaxDifference.Value = TaxAmount.Value;
      txtPaymentDifference.Value = Amount.Value;
    }

    #region ActiveReports Designer generated code

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #endregion
    #region ActiveReports Designer generated code
    /// <summary>
    /// Builds the section order: an empty report header, a group header keyed on fldGroupID, a
    /// detail section with tax base and tax rows, the difference footer, and an empty report
    /// footer. The tax row labels come from calculated fields that append the Tax percentage when
    /// it is above zero.
    /// </summary>
    private void InitializeComponent()
    {
      ResourceManager resources = new ResourceManager(typeof(SubRptAdvanceRecapitulation));
      this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
      this.lblBaseTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.txtBaseTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.txtBaseTaxAmountCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.lblTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.txtTaxAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.txtTaxAmountCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.fldGroupID = new GrapeCity.ActiveReports.Data.Field();
      this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
      this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
      this.groupHeaderAdvance = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
      this.lblAdvanceAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.txtAdvanceAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.txtAdvanceAmountCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.lineGroupHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
      this.groupFooterAdvance = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
      this.lineGroupFooter = new GrapeCity.ActiveReports.SectionReportModel.Line();
      this.lblTaxDifference = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.txtTaxDifference = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.txtTaxDifferenceCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.lblPaymentDifference = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.txtPaymentDifference = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.txtPaymentDifferenceCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.fldBaseTaxAmount = new GrapeCity.ActiveReports.Data.Field();
      this.fldTaxAmount = new GrapeCity.ActiveReports.Data.Field();
      ((System.ComponentModel.ISupportInitialize)(this.lblBaseTaxAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmountCurrency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmountCurrency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblAdvanceAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmountCurrency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTaxDifference)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxDifference)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxDifferenceCurrency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblPaymentDifference)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDifference)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDifferenceCurrency)).BeginInit();
      // 
      // detail
      // 
      this.detail.CanShrink = true;
      this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblBaseTaxAmount,
            this.txtBaseTaxAmount,
            this.txtBaseTaxAmountCurrency,
            this.lblTaxAmount,
            this.txtTaxAmount,
            this.txtTaxAmountCurrency});
      this.detail.Height = 0.4179789F;
      this.detail.KeepTogether = true;
      this.detail.Name = "detail";
      // 
      // lblBaseTaxAmount
      // 
      this.lblBaseTaxAmount.DataField = "fldBaseTaxAmount";
      this.lblBaseTaxAmount.Height = 0.1653543F;
      this.lblBaseTaxAmount.HyperLink = null;
      this.lblBaseTaxAmount.Left = 0.0003937008F;
      this.lblBaseTaxAmount.MultiLine = false;
      this.lblBaseTaxAmount.Name = "lblBaseTaxAmount";
      this.lblBaseTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.lblBaseTaxAmount.Text = null;
      this.lblBaseTaxAmount.Top = 0F;
      this.lblBaseTaxAmount.Width = 2.244094F;
      // 
      // txtBaseTaxAmount
      // 
      this.txtBaseTaxAmount.CanGrow = false;
      this.txtBaseTaxAmount.DataField = "BaseTaxAmount";
      this.txtBaseTaxAmount.DistinctField = "";
      this.txtBaseTaxAmount.Height = 0.1653543F;
      this.txtBaseTaxAmount.Left = 2.244489F;
      this.txtBaseTaxAmount.MultiLine = false;
      this.txtBaseTaxAmount.Name = "txtBaseTaxAmount";
      this.txtBaseTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
      this.txtBaseTaxAmount.SummaryGroup = "";
      this.txtBaseTaxAmount.Text = null;
      this.txtBaseTaxAmount.Top = 0F;
      this.txtBaseTaxAmount.Width = 1.181102F;
      // 
      // txtBaseTaxAmountCurrency
      // 
      this.txtBaseTaxAmountCurrency.CanGrow = false;
      this.txtBaseTaxAmountCurrency.DataField = "InvCurrency";
      this.txtBaseTaxAmountCurrency.DistinctField = "";
      this.txtBaseTaxAmountCurrency.Height = 0.1653543F;
      this.txtBaseTaxAmountCurrency.Left = 3.425591F;
      this.txtBaseTaxAmountCurrency.Name = "txtBaseTaxAmountCurrency";
      this.txtBaseTaxAmountCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.txtBaseTaxAmountCurrency.SummaryGroup = "";
      this.txtBaseTaxAmountCurrency.Text = null;
      this.txtBaseTaxAmountCurrency.Top = 0F;
      this.txtBaseTaxAmountCurrency.Width = 0.511811F;
      // 
      // lblTaxAmount
      // 
      this.lblTaxAmount.DataField = "fldTaxAmount";
      this.lblTaxAmount.Height = 0.1574803F;
      this.lblTaxAmount.HyperLink = null;
      this.lblTaxAmount.Left = 0F;
      this.lblTaxAmount.MultiLine = false;
      this.lblTaxAmount.Name = "lblTaxAmount";
      this.lblTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.lblTaxAmount.Text = null;
      this.lblTaxAmount.Top = 0.1653543F;
      this.lblTaxAmount.Width = 2.244095F;
      // 
      // txtTaxAmount
      // 
      this.txtTaxAmount.CanGrow = false;
      this.txtTaxAmount.DataField = "TaxAmount";
      this.txtTaxAmount.DistinctField = "";
      this.txtTaxAmount.Height = 0.1574803F;
      this.txtTaxAmount.Left = 2.244488F;
      this.txtTaxAmount.MultiLine = false;
      this.txtTaxAmount.Name = "txtTaxAmount";
      this.txtTaxAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
      this.txtTaxAmount.SummaryGroup = "";
      this.txtTaxAmount.Text = null;
      this.txtTaxAmount.Top = 0.1653543F;
      this.txtTaxAmount.Width = 1.181102F;
      // 
      // txtTaxAmountCurrency
      // 
      this.txtTaxAmountCurrency.DataField = "InvCurrency";
      this.txtTaxAmountCurrency.DistinctField = "";
      this.txtTaxAmountCurrency.Height = 0.1653543F;
      this.txtTaxAmountCurrency.Left = 3.425591F;
      this.txtTaxAmountCurrency.Name = "txtTaxAmountCurrency";
      this.txtTaxAmountCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.txtTaxAmountCurrency.SummaryGroup = "";
      this.txtTaxAmountCurrency.Text = null;
      this.txtTaxAmountCurrency.Top = 0.1653543F;
      this.txtTaxAmountCurrency.Width = 0.511811F;
      // 
      // fldGroupID
      // 
      this.fldGroupID.DefaultValue = null;
      this.fldGroupID.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
      this.fldGroupID.Formula = "=ID";
      this.fldGroupID.Name = "fldGroupID";
      this.fldGroupID.Tag = null;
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
      // groupHeaderAdvance
      // 
      this.groupHeaderAdvance.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAdvanceAmount,
            this.txtAdvanceAmount,
            this.txtAdvanceAmountCurrency,
            this.lineGroupHeader});
      this.groupHeaderAdvance.DataField = "fldGroupID";
      this.groupHeaderAdvance.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.FirstDetail;
      this.groupHeaderAdvance.Height = 0.3218504F;
      this.groupHeaderAdvance.Name = "groupHeaderAdvance";
      // 
      // lblAdvanceAmount
      // 
      this.lblAdvanceAmount.DataField = "";
      this.lblAdvanceAmount.Height = 0.1771654F;
      this.lblAdvanceAmount.HyperLink = null;
      this.lblAdvanceAmount.Left = 0F;
      this.lblAdvanceAmount.MultiLine = false;
      this.lblAdvanceAmount.Name = "lblAdvanceAmount";
      this.lblAdvanceAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
          "; text-align: left; ddo-char-set: 238";
      this.lblAdvanceAmount.Text = "{lblAdvanceAmount::Predujam br.}";
      this.lblAdvanceAmount.Top = 0.1377953F;
      this.lblAdvanceAmount.Width = 2.244094F;
      // 
      // txtAdvanceAmount
      // 
      this.txtAdvanceAmount.CanGrow = false;
      this.txtAdvanceAmount.DataField = "Amount";
      this.txtAdvanceAmount.DistinctField = "";
      this.txtAdvanceAmount.Height = 0.1771654F;
      this.txtAdvanceAmount.Left = 2.244095F;
      this.txtAdvanceAmount.MultiLine = false;
      this.txtAdvanceAmount.Name = "txtAdvanceAmount";
      this.txtAdvanceAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
      this.txtAdvanceAmount.SummaryGroup = "";
      this.txtAdvanceAmount.Text = null;
      this.txtAdvanceAmount.Top = 0.1338583F;
      this.txtAdvanceAmount.Width = 1.181102F;
      // 
      // txtAdvanceAmountCurrency
      // 
      this.txtAdvanceAmountCurrency.CanGrow = false;
      this.txtAdvanceAmountCurrency.DataField = "InvCurrency";
      this.txtAdvanceAmountCurrency.DistinctField = "";
      this.txtAdvanceAmountCurrency.Height = 0.1771654F;
      this.txtAdvanceAmountCurrency.Left = 3.425196F;
      this.txtAdvanceAmountCurrency.Name = "txtAdvanceAmountCurrency";
      this.txtAdvanceAmountCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.txtAdvanceAmountCurrency.SummaryGroup = "";
      this.txtAdvanceAmountCurrency.Text = null;
      this.txtAdvanceAmountCurrency.Top = 0.1338583F;
      this.txtAdvanceAmountCurrency.Width = 0.511811F;
      // 
      // lineGroupHeader
      // 
      this.lineGroupHeader.AnchorBottom = true;
      this.lineGroupHeader.Height = 0F;
      this.lineGroupHeader.Left = 0F;
      this.lineGroupHeader.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dot;
      this.lineGroupHeader.LineWeight = 0.5F;
      this.lineGroupHeader.Name = "lineGroupHeader";
      this.lineGroupHeader.Top = 0.3346457F;
      this.lineGroupHeader.Width = 3.9375F;
      this.lineGroupHeader.X1 = 0F;
      this.lineGroupHeader.X2 = 3.9375F;
      this.lineGroupHeader.Y1 = 0.3346457F;
      this.lineGroupHeader.Y2 = 0.3346457F;
      // 
      // groupFooterAdvance
      // 
      this.groupFooterAdvance.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lineGroupFooter,
            this.lblTaxDifference,
            this.txtTaxDifference,
            this.txtTaxDifferenceCurrency,
            this.lblPaymentDifference,
            this.txtPaymentDifference,
            this.txtPaymentDifferenceCurrency});
      this.groupFooterAdvance.Height = 0.5349409F;
      this.groupFooterAdvance.KeepTogether = true;
      this.groupFooterAdvance.Name = "groupFooterAdvance";
      // 
      // lineGroupFooter
      // 
      this.lineGroupFooter.Height = 0F;
      this.lineGroupFooter.Left = 0F;
      this.lineGroupFooter.LineWeight = 0.5F;
      this.lineGroupFooter.Name = "lineGroupFooter";
      this.lineGroupFooter.Top = 0F;
      this.lineGroupFooter.Width = 3.9375F;
      this.lineGroupFooter.X1 = 0F;
      this.lineGroupFooter.X2 = 3.9375F;
      this.lineGroupFooter.Y1 = 0F;
      this.lineGroupFooter.Y2 = 0F;
      // 
      // lblTaxDifference
      // 
      this.lblTaxDifference.DataField = "";
      this.lblTaxDifference.Height = 0.1653543F;
      this.lblTaxDifference.HyperLink = null;
      this.lblTaxDifference.Left = 0F;
      this.lblTaxDifference.MultiLine = false;
      this.lblTaxDifference.Name = "lblTaxDifference";
      this.lblTaxDifference.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.lblTaxDifference.Text = "{lblTaxDifference::Razlika PDV-a:}";
      this.lblTaxDifference.Top = 0.03149607F;
      this.lblTaxDifference.Width = 2.244094F;
      // 
      // txtTaxDifference
      // 
      this.txtTaxDifference.CanGrow = false;
      this.txtTaxDifference.DataField = "";
      this.txtTaxDifference.DistinctField = "";
      this.txtTaxDifference.Height = 0.1653543F;
      this.txtTaxDifference.Left = 2.244489F;
      this.txtTaxDifference.MultiLine = false;
      this.txtTaxDifference.Name = "txtTaxDifference";
      this.txtTaxDifference.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
      this.txtTaxDifference.SummaryGroup = "";
      this.txtTaxDifference.Text = null;
      this.txtTaxDifference.Top = 0.03149607F;
      this.txtTaxDifference.Width = 1.181102F;
      // 
      // txtTaxDifferenceCurrency
      // 
      this.txtTaxDifferenceCurrency.DataField = "InvCurrency";
      this.txtTaxDifferenceCurrency.DistinctField = "";
      this.txtTaxDifferenceCurrency.Height = 0.1653543F;
      this.txtTaxDifferenceCurrency.Left = 3.425591F;
      this.txtTaxDifferenceCurrency.Name = "txtTaxDifferenceCurrency";
      this.txtTaxDifferenceCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.txtTaxDifferenceCurrency.SummaryGroup = "";
      this.txtTaxDifferenceCurrency.Text = null;
      this.txtTaxDifferenceCurrency.Top = 0.03149607F;
      this.txtTaxDifferenceCurrency.Width = 0.511811F;
      // 
      // lblPaymentDifference
      // 
      this.lblPaymentDifference.DataField = "";
      this.lblPaymentDifference.Height = 0.1653543F;
      this.lblPaymentDifference.HyperLink = null;
      this.lblPaymentDifference.Left = 0.0003937008F;
      this.lblPaymentDifference.MultiLine = false;
      this.lblPaymentDifference.Name = "lblPaymentDifference";
      this.lblPaymentDifference.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.lblPaymentDifference.Text = "{lblPaymentDifference::Razlika plaćanja:}";
      this.lblPaymentDifference.Top = 0.1968504F;
      this.lblPaymentDifference.Width = 2.244094F;
      // 
      // txtPaymentDifference
      // 
      this.txtPaymentDifference.CanGrow = false;
      this.txtPaymentDifference.DataField = "";
      this.txtPaymentDifference.DistinctField = "";
      this.txtPaymentDifference.Height = 0.1653543F;
      this.txtPaymentDifference.Left = 2.244488F;
      this.txtPaymentDifference.MultiLine = false;
      this.txtPaymentDifference.Name = "txtPaymentDifference";
      this.txtPaymentDifference.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
      this.txtPaymentDifference.SummaryGroup = "";
      this.txtPaymentDifference.Text = null;
      this.txtPaymentDifference.Top = 0.1968504F;
      this.txtPaymentDifference.Width = 1.181102F;
      // 
      // txtPaymentDifferenceCurrency
      // 
      this.txtPaymentDifferenceCurrency.DataField = "InvCurrency";
      this.txtPaymentDifferenceCurrency.DistinctField = "";
      this.txtPaymentDifferenceCurrency.Height = 0.1653543F;
      this.txtPaymentDifferenceCurrency.Left = 3.425591F;
      this.txtPaymentDifferenceCurrency.Name = "txtPaymentDifferenceCurrency";
      this.txtPaymentDifferenceCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: norm" +
          "al; text-align: left; ddo-char-set: 238";
      this.txtPaymentDifferenceCurrency.SummaryGroup = "";
      this.txtPaymentDifferenceCurrency.Text = null;
      this.txtPaymentDifferenceCurrency.Top = 0.1968504F;
      this.txtPaymentDifferenceCurrency.Width = 0.511811F;
      // 
      // fldBaseTaxAmount
      // 
      this.fldBaseTaxAmount.DefaultValue = null;
      this.fldBaseTaxAmount.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
      this.fldBaseTaxAmount.Formula = "={lblBaseTaxAmount::Osnovica PDV-a} + (Tax > 0 ? \" (\" + Tax.ToString(\"#,##0.##\") " +
          "+ \"%):\" : \":\")";
      this.fldBaseTaxAmount.Name = "fldBaseTaxAmount";
      this.fldBaseTaxAmount.Tag = null;
      // 
      // fldTaxAmount
      // 
      this.fldTaxAmount.DefaultValue = null;
      this.fldTaxAmount.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
      this.fldTaxAmount.Formula = "={lblTaxAmount::PDV} + (Tax > 0 ? \" (\" + Tax.ToString(\"#,##0.##\") + \"%):\" : \"" +
          ":\")";
      this.fldTaxAmount.Name = "fldTaxAmount";
      this.fldTaxAmount.Tag = null;
      // 
      // SubRptAdvanceRecapitulation
      // 
      this.CalculatedFields.Add(this.fldGroupID);
      this.MasterReport = false;
      this.CalculatedFields.Add(this.fldTaxAmount);
      this.CalculatedFields.Add(this.fldBaseTaxAmount);
      this.PageSettings.DefaultPaperSize = false;
      this.PageSettings.Margins.Bottom = 0.5511811F;
      this.PageSettings.Margins.Left = 0.5905512F;
      this.PageSettings.Margins.Right = 0.5905512F;
      this.PageSettings.Margins.Top = 0.3937008F;
      this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
      this.PageSettings.PaperHeight = 11.69291F;
      this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
      this.PageSettings.PaperWidth = 8.267716F;
      this.PrintWidth = 3.9375F;
      this.Sections.Add(this.reportHeader);
      this.Sections.Add(this.groupHeaderAdvance);
      this.Sections.Add(this.detail);
      this.Sections.Add(this.groupFooterAdvance);
      this.Sections.Add(this.reportFooter);
      this.ShowParameterUI = false;
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt" +
                      "; color: Black; ddo-char-set: 186", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal")); ((System.ComponentModel.ISupportInitialize)(this.lblBaseTaxAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBaseTaxAmountCurrency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTaxAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmountCurrency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblAdvanceAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmountCurrency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTaxDifference)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxDifference)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTaxDifferenceCurrency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblPaymentDifference)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDifference)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDifferenceCurrency)).EndInit();

    }

    #endregion
  }
}
