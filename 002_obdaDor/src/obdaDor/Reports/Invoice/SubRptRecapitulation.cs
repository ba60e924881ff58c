/*
 * Builds the invoice recapitulation block as an ActiveReports section report: a column of labelled
 * totals with a currency code beside each. The totals are the pre-discount amount, discount, net,
 * tax, gross, advance, advance base and tax, amount due and a parallel-currency amount. The
 * constructor stores the feature flags, and ReportStart then builds a nested discount sub-report
 * and fills the parallel-currency and exchange-rate labels. Each detail Format binds that
 * sub-report to the discount rows of the current record and computes the advance figures.
 * PrintWidthChanged drives InitLayout, which collapses the rows whose feature flag is off and
 * restacks the rest top to bottom.
 */
using System;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
	public class SubRptRecapitulation : RptMain
	{
		/// <summary>
		/// Report instance shown inside the subRptDiscountRecapitulation container; it stays null
		/// until RptReportStart runs, and DetailFormat relies on that having happened first.
		/// </summary>
		private SubRptDiscountRecapitulation _subRptDiscountRecapitulation = null;
		/// <summary>
		/// One alignment shared by every currency-code box here and passed on to the discount
		/// sub-report, so both blocks line their codes up the same way.
		/// </summary>
		private TextAlignment _currencyTextAlignment = TextAlignment.Center;

		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
		private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAmountBeforeDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountBeforeDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAmountBeforeDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAmountBeforeTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountBeforeTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAmountBeforeTax;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyTax;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAmount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAdvance;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAdvance;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAdvance;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblFinalAmount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFinalAmount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyFinalAmount;
		private GrapeCity.ActiveReports.SectionReportModel.Shape shapeFinalAmount;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineAmountBeforeTax;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineAmount;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineAdvance;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineFinalAmount;
		/// <summary>
		/// Container control only; the report it shows is assigned per detail in DetailFormat.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptDiscountRecapitulation;
		/// <summary>
		/// The three calculated fields produce label captions and are bound to lblTax,
		/// lblAdvanceTax and lblDiscount through DataField.
		/// </summary>
		private GrapeCity.ActiveReports.Data.Field fldTax;
		private GrapeCity.ActiveReports.Data.Field fldAdvanceTax;
		private GrapeCity.ActiveReports.Data.Field fldDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAmountParalelCurrency;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountParalelCurrency;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAmountParalelCurrency;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAdvanceTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAdvanceTax;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAdvanceTax;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAdvanceBase;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAdvanceBase;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAdvanceBase;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblExchangeRate;

		public bool UseItemsDiscounts {get; set;}	
		public bool UseDiscounts {get; set;}
		/// <summary>
		/// The true default only matters if the property is set before the constructor body,
		/// because the constructor always overwrites it.
		/// </summary>
		public bool UseTaxes {get; set;} = true;
		public bool UseAdvance {get; set;}
		/// <summary>
		/// Read only in InitLayout: with UseAdvanceRecap on, the amount-due row is kept only when
		/// this is true.
		/// </summary>
		public bool IsShowFinAmountAdvanceFix {get; set;}
		public bool UseParalelCurrency {get; set;}
		/// <summary>
		/// Passed unchanged to the discount sub-report when it is created at report start.
		/// </summary>
		public int DiscountRecapCount {get; set;}
		public bool UseAdvanceRecap {get; set;}
		public bool UseExchangeRate {get; set;}
		/// <summary>
		/// Optional template for the exchange-rate line; when empty, RptReportStart composes a
		/// fixed "1 X = rate Y" text instead.
		/// </summary>
		public string ExchangeRateText { get; set; } = "";

		public SubRptRecapitulation(ReportSettings pSettings, bool pUseItemsDiscounts, bool pUseDiscounts, bool pUseTaxes, 
				bool pUseAdvance, bool pUseParalelCurrency, int pDiscountRecapCount, bool pUseAdvanceRecap, bool pUseExchangeRate, 
				string pExchangeRateText, bool pIsShowFinAmountAdvanceFix): base(pSettings)
		{
		    // The designer controls must exist before Init touches them and wires the detail
		    // handler, so this call comes first.
		    InitializeComponent();
			this.UseItemsDiscounts = pUseItemsDiscounts;
			this.UseDiscounts = pUseDiscounts;
			this.UseTaxes = pUseTaxes;
			this.UseAdvance = pUseAdvance;
			this.UseParalelCurrency = pUseParalelCurrency;
			this.DiscountRecapCount = pDiscountRecapCount;
			this.UseAdvanceRecap = pUseAdvanceRecap;
			this.UseExchangeRate = pUseExchangeRate;
			this.ExchangeRateText = pExchangeRateText;
			this.IsShowFinAmountAdvanceFix = pIsShowFinAmountAdvanceFix;
			// Runs after the flags are stored, although Init itself reads none of them; the flags
			// are read only by the event handlers and by InitLayout.
			Init();
		}
		
		private void Init()
		{
			// Both handlers read the flags and Settings, so they fire only once the report runs,
			// not during construction.
			this.ReportStart += new EventHandler(this.RptReportStart);
			this.detail.Format += new EventHandler(this.DetailFormat);
			// Groups thousands and always shows two decimals, e.g. 1234.5 prints as 1,234.50, with
			// separators following the current culture.
			this.txtAmountBeforeDiscount.OutputFormat = "#,##0.00";
			this.txtDiscount.OutputFormat = "#,##0.00";
			this.txtAmountBeforeTax.OutputFormat = "#,##0.00";
			this.txtTax.OutputFormat = "#,##0.00";
			this.txtAmount.OutputFormat = "#,##0.00";
			this.txtAdvance.OutputFormat = "#,##0.00";
			this.txtFinalAmount.OutputFormat = "#,##0.00";
			
			this.txtAmountParalelCurrency.OutputFormat = "#,##0.00";
			this.txtAdvanceBase.OutputFormat = "#,##0.00";
			this.txtAdvanceTax.OutputFormat = "#,##0.00";
			
			this.txtCurrencyAmountBeforeDiscount.Alignment = _currencyTextAlignment;
			this.txtCurrencyDiscount.Alignment = _currencyTextAlignment;
			this.txtCurrencyAmountBeforeTax.Alignment = _currencyTextAlignment;
			this.txtCurrencyTax.Alignment = _currencyTextAlignment;
			this.txtCurrencyAmount.Alignment = _currencyTextAlignment;
			this.txtCurrencyAdvance.Alignment = _currencyTextAlignment;
			this.txtCurrencyFinalAmount.Alignment = _currencyTextAlignment;
			
			this.txtCurrencyAmountParalelCurrency.Alignment = _currencyTextAlignment;
		}
		
		private void RptReportStart(object sender, EventArgs e)
		{
			// A fresh discount sub-report is built on every run, so settings changed between runs
			// are picked up.
			this._subRptDiscountRecapitulation = new SubRptDiscountRecapitulation(this.Settings, this._currencyTextAlignment, this.DiscountRecapCount);		
			ReportUtil.ReportStart(this._subRptDiscountRecapitulation, "RptInvoice_SubRptDiscountRecapitulation", this.Settings, true);

			if(this.UseParalelCurrency){
				// The $Currency$ token in the label text is replaced by the record's
				// InvParalelCurrency value.
				lblAmountParalelCurrency.Text = lblAmountParalelCurrency.Text.Replace("$Currency$", this.GetField<string>("InvParalelCurrency"));
				if(this.UseExchangeRate){
					// With no template, the text is built from ExchangeRateZ formatted as
					// "#.00000", e.g. 7.5345 gives "1 X = 7.53450 Y"; a rate below one loses its
					// leading zero (0.5 gives ".50000").
					if(Utils.Utils.IsEmpty(this.ExchangeRateText))
						lblExchangeRate.Text = "1 " + this.GetField<string>("InvParalelCurrency") + " = " 
								+ Utils.Utils.ToDbl(this.GetField<string>("ExchangeRateZ"),-1).ToString("#.00000") + " " + this.GetField<string>("InvCurrency");
					else
						lblExchangeRate.Text = this.ExchangeRateText.Replace("$Val$", this.GetField<string>("InvCurrency")).Replace("$ValPar$", this.GetField<string>("InvParalelCurrency"));
				} else 
					lblExchangeRate.Visible = false;
			}
		}
		
		private void DetailFormat(object sender, EventArgs e)
		{
			// Filters the discount rows to the current record's ID; single quotes are doubled so
			// the literal stays intact, e.g. O'Neil becomes 'O''Neil'.
			this._subRptDiscountRecapitulation.DataSource = this.Settings.GetDataSource("DataSourceRecapitulationDiscounts", "ID = '" + Utils.Utils.ToStr(this.Fields["ID"].Value, "").Replace("'", "''") + "'", 
				Utils.Utils.ToStr(this.Settings.Get("DataSourceRecapitulationDiscountsOrderBy", SettingType.DataSource), ""));
			
			// Reassigned on every detail so the container always shows the instance that was just
			// rebound.
			this.subRptDiscountRecapitulation.Report = this._subRptDiscountRecapitulation;
			// Hands the container's width to the sub-report so its own layout pass matches this
			// block.
			this._subRptDiscountRecapitulation.PrintWidthChanged(this.subRptDiscountRecapitulation.Width);
			
			if (this.UseAdvanceRecap){
				// The sign turns negative only when ReverseAmountPositive is false and
				// ShowReverseDate is true; the same condition negates txtAdvance at the end of
				// this handler.
				double lSign = 1d;
				if(!Utils.Utils.ToBool(this.Settings.Get("ReverseAmountPositive", SettingType.Variable), false) 
						&& Utils.Utils.ToBool(this.Settings.Get("ShowReverseDate", SettingType.Variable), false))
					lSign = -1d;
				
				// When the advance equals the whole amount, the record's own net and tax amounts
				// are shown as the advance split, with no recalculation from a rate.
				if(Utils.Utils.ToDbl(this.Fields["Amount"].Value, -1).Equals(Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1))) {
					this.txtAdvanceBase.Value = lSign * Math.Round(Utils.Utils.ToDbl(this.Fields["AmountBeforeTax"].Value, -1), 2, MidpointRounding.AwayFromZero);
					this.txtAdvanceTax.Value = lSign * Math.Round(Utils.Utils.ToDbl(this.Fields["TaxAmount"].Value, -1), 2, MidpointRounding.AwayFromZero);
				} else {
					// Otherwise the advance is split at MaxTax: base = round(Advance / (1 +
					// MaxTax/100)), e.g. Advance 125.00 at 25 gives 125 / 1.25 = 100.00.
					double lAdvanceBase = Math.Round(Math.Round(Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1), 2, MidpointRounding.AwayFromZero) 
							/ (1 + Math.Round(Utils.Utils.ToDbl(this.Fields["MaxTax"].Value, -1), 2, MidpointRounding.AwayFromZero) / 100), 2, MidpointRounding.AwayFromZero);
					this.txtAdvanceBase.Value = lSign * lAdvanceBase;
					// The tax is taken as advance minus base rather than being computed
					// separately, so base plus tax always adds back to the rounded advance, e.g.
					// 125.00 − 100.00 = 25.00.
					this.txtAdvanceTax.Value = lSign * Math.Round(Math.Round(Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1), 2, MidpointRounding.AwayFromZero) - lAdvanceBase, 2, MidpointRounding.AwayFromZero);
				}
			}
			
			// Without the tax rows, the advance is shown net of tax, so that it can be subtracted
			// from the net amount below.
			if(!UseTaxes && UseAdvance)
			{
				// A positive AdvanceBaseAmount is used as it stands; otherwise the tax share
				// Advance·(t/100)/(1+t/100) is removed, e.g. 125 at 25 gives 125·0.2 = 25, leaving
				// 100.00, and a non-positive Tax leaves the advance unchanged.
				if(Utils.Utils.ToDbl(this.Fields["AdvanceBaseAmount"].Value, -1) > 0)
					this.txtAdvance.Value = Math.Round(Utils.Utils.ToDbl(this.Fields["AdvanceBaseAmount"].Value, -1), 2, MidpointRounding.AwayFromZero);
				else
					this.txtAdvance.Value = Math.Round(Utils.Utils.ToDbl(this.Fields["Tax"].Value, -1) > 0 ? 
							Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1) - Math.Round(Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1) * 
							(Utils.Utils.ToDbl(this.Fields["Tax"].Value, -1) / 100 / (1 + Utils.Utils.ToDbl(this.Fields["Tax"].Value, -1) / 100)), 2, MidpointRounding.AwayFromZero) 
							: Utils.Utils.ToDbl(this.Fields["Advance"].Value, -1), 2, MidpointRounding.AwayFromZero);
									
				// Uses the value already held by the net-amount box, e.g. 500.00 − 100.00 =
				// 400.00, and overrides the bound FinalAmount field.
				this.txtFinalAmount.Value = Math.Round(Utils.Utils.ToDbl(this.txtAmountBeforeTax.Value, -1) - Utils.Utils.ToDbl(this.txtAdvance.Value, -1), 2, MidpointRounding.AwayFromZero);						
			}
			
			// Flips whatever txtAdvance holds at this point, whether bound or computed above,
			// under the same setting combination that sets lSign to −1.
			if (this.UseAdvanceRecap && !Utils.Utils.ToBool(this.Settings.Get("ReverseAmountPositive", SettingType.Variable), false) 
					&& Utils.Utils.ToBool(this.Settings.Get("ShowReverseDate", SettingType.Variable), false))
				this.txtAdvance.Value = Math.Round((-1) * Utils.Utils.ToDbl(this.txtAdvance.Value, -1), 2, MidpointRounding.AwayFromZero);
		}
		
		private void InitLayout()
		{			
			// Each row is a label, then a 26 mm amount box, then a 9 mm currency box, all
			// right-aligned to PrintWidth.
			const float cCurSizeInMm = 9f;
			const float cMoneyWidthInMm = 26f;
			// The label takes whatever width is left, e.g. 3.9375 in minus 35 mm (about 1.378 in
			// at 25.4 mm to the inch) leaves about 2.56 in.
			float lLabelWidth = PrintWidth - Utils.Utils.MmToInches(cCurSizeInMm) - Utils.Utils.MmToInches(cMoneyWidthInMm);
			const float cHeightMm = 5f;
							
			lblAmountBeforeDiscount.Width = lLabelWidth;
			lblDiscount.Width = lLabelWidth;
			lblAmountBeforeTax.Width = lLabelWidth;
			lblTax.Width = lLabelWidth;
			lblAmount.Width = lLabelWidth;
			lblAdvance.Width = lLabelWidth;
			lblFinalAmount.Width = lLabelWidth;
			lblAmountParalelCurrency.Width = lLabelWidth;
			lblAdvanceTax.Width = lLabelWidth;
			lblAdvanceBase.Width = lLabelWidth;
			// The exchange-rate line has no amount or currency column, so it spans the full print
			// width.
			lblExchangeRate.Width = PrintWidth;
			
			txtAmountBeforeDiscount.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtDiscount.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			subRptDiscountRecapitulation.Width = PrintWidth;
			txtAmountBeforeTax.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtTax.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtAmount.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtAdvance.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtFinalAmount.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			
			txtAmountParalelCurrency.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtAdvanceTax.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			txtAdvanceBase.Width = Utils.Utils.MmToInches(cMoneyWidthInMm);
			
			txtCurrencyAmountBeforeDiscount.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyDiscount.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyAmountBeforeTax.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyTax.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyAmount.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyAdvance.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyFinalAmount.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			
			txtCurrencyAmountParalelCurrency.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyAdvanceTax.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			txtCurrencyAdvanceBase.Width = Utils.Utils.MmToInches(cCurSizeInMm);
			
			txtAmountBeforeDiscount.Height = Utils.Utils.MmToInches(cHeightMm);
			txtDiscount.Height = Utils.Utils.MmToInches(cHeightMm);
			subRptDiscountRecapitulation.Height = Utils.Utils.MmToInches(cHeightMm);
			txtAmountBeforeTax.Height = Utils.Utils.MmToInches(cHeightMm);
			txtTax.Height = Utils.Utils.MmToInches(cHeightMm);
			txtAmount.Height = Utils.Utils.MmToInches(cHeightMm);
			txtAdvance.Height = Utils.Utils.MmToInches(cHeightMm);
			txtFinalAmount.Height = Utils.Utils.MmToInches(cHeightMm);

			
			txtAmountParalelCurrency.Height = Utils.Utils.MmToInches(cHeightMm);
			txtAdvanceTax.Height = Utils.Utils.MmToInches(cHeightMm);
			txtAdvanceBase.Height = Utils.Utils.MmToInches(cHeightMm);
			
			// This row takes zero height unless both the exchange-rate flag and the
			// parallel-currency flag are on, matching the text filled in at report start.
			lblExchangeRate.Height = this.UseExchangeRate && this.UseParalelCurrency ? Utils.Utils.MmToInches(cHeightMm) : 0;
			
			// Without taxes but with an advance, the tax and gross rows go while the advance and
			// amount-due rows stay; without either, all of them are passed with height 0.
			if(!this.UseTaxes){
				if(this.UseAdvance){
					SetControlsHeight(false, 0, this.lblAmountBeforeTax, this.lblTax, this.txtTax, this.txtCurrencyTax, this.txtAmount, this.txtCurrencyAmount, this.lineAmount);
				} else {
					SetControlsHeight(false, 0, this.lblAmountBeforeTax, this.lblTax, this.txtTax, this.txtCurrencyTax, this.txtAmount, this.txtCurrencyAmount,
						this.lineAmount, this.lblAdvance, this.txtAdvance,  this.txtCurrencyAdvance, this.lineAdvance, 
						this.lblFinalAmount, this.txtFinalAmount, this.txtCurrencyFinalAmount, this.lineFinalAmount, this.shapeFinalAmount);
				}	
			}
			
			if(!this.UseDiscounts)
				SetControlsHeight(false, 0, this.subRptDiscountRecapitulation);	
			
			if(!this.UseItemsDiscounts)
				SetControlsHeight(false, 0, this.lblAmountBeforeDiscount, this.lblDiscount, this.txtAmountBeforeDiscount, this.txtDiscount, this.txtCurrencyAmountBeforeDiscount, this.txtCurrencyDiscount);
				
			if(!this.UseAdvance)
				SetControlsHeight(false, 0, this.lblAdvance, this.txtAdvance, this.txtCurrencyAdvance, this.lineAdvance, this.lblFinalAmount, this.txtFinalAmount, this.txtCurrencyFinalAmount, this.lineFinalAmount, this.shapeFinalAmount);

			if(!this.UseParalelCurrency)
				SetControlsHeight(false, 0, this.lblAmountParalelCurrency, this.txtAmountParalelCurrency, this.txtCurrencyAmountParalelCurrency);
			
	
			// When the advance recap is off, its base and tax rows are passed with height 0; when
			// it is on, the amount-due row is passed only if IsShowFinAmountAdvanceFix is false.
			if(!this.UseAdvanceRecap){
				SetControlsHeight(false, 0, this.lblAdvanceBase, this.txtAdvanceBase, this.txtCurrencyAdvanceBase, this.lblAdvanceTax, this.txtAdvanceTax, this.txtCurrencyAdvanceTax);
			} else if(!this.IsShowFinAmountAdvanceFix){
				SetControlsHeight(false, 0, this.lblFinalAmount, this.txtFinalAmount, this.txtCurrencyFinalAmount, this.lineFinalAmount, this.shapeFinalAmount);
			}
			
			// The highlight band is stretched to the full print width and keeps its current
			// height.
			this.shapeFinalAmount.Size = new System.Drawing.SizeF(PrintWidth, this.shapeFinalAmount.Height);
			
			// Currency boxes are pinned to the right edge, and each amount box is then placed
			// directly to the left of its currency box.
			txtCurrencyAmountBeforeDiscount.Left = PrintWidth - txtCurrencyAmountBeforeDiscount.Width;
			txtCurrencyDiscount.Left = PrintWidth - txtCurrencyDiscount.Width;
			txtCurrencyAmountBeforeTax.Left = PrintWidth - txtCurrencyAmountBeforeTax.Width;
			txtCurrencyTax.Left = PrintWidth - txtCurrencyTax.Width;
			txtCurrencyAmount.Left = PrintWidth - txtCurrencyAmount.Width;
			txtCurrencyAdvance.Left = PrintWidth - txtCurrencyAdvance.Width;
			txtCurrencyFinalAmount.Left = PrintWidth - txtCurrencyFinalAmount.Width;
			
			txtCurrencyAmountParalelCurrency.Left = PrintWidth - txtCurrencyAmountParalelCurrency.Width;
			txtCurrencyAdvanceTax.Left = PrintWidth - txtCurrencyAdvanceTax.Width;
			txtCurrencyAdvanceBase.Left = PrintWidth - txtCurrencyAdvanceBase.Width;
			
			txtAmountBeforeDiscount.Left = txtCurrencyAmountBeforeDiscount.Left - txtAmountBeforeDiscount.Width;
			txtDiscount.Left = txtCurrencyDiscount.Left - txtDiscount.Width;
			txtAmountBeforeTax.Left = txtCurrencyAmountBeforeTax.Left - txtAmountBeforeTax.Width;
			txtTax.Left = txtCurrencyTax.Left - txtTax.Width;
			txtAmount.Left = txtCurrencyAmount.Left - txtAmount.Width;
			txtAdvance.Left = txtCurrencyAdvance.Left - txtAdvance.Width;
			txtFinalAmount.Left = txtCurrencyFinalAmount.Left - txtFinalAmount.Width;

			txtAmountParalelCurrency.Left = txtCurrencyAmountParalelCurrency.Left - txtAmountParalelCurrency.Width;
			txtAdvanceTax.Left = txtCurrencyAdvanceTax.Left - txtAdvanceTax.Width;
			txtAdvanceBase.Left = txtCurrencyAdvanceBase.Left - txtAdvanceBase.Width;
			
			lblExchangeRate.Left = 0;
			this.shapeFinalAmount.Left = 0;
			// Each Top is the previous Top plus the previous Height, so a row left at height 0
			// takes no space and the rows below move up.
			txtAmountBeforeDiscount.Top = 0;
			txtDiscount.Top = txtAmountBeforeDiscount.Top + txtAmountBeforeDiscount.Height;
			subRptDiscountRecapitulation.Top = txtDiscount.Top + txtDiscount.Height;
			txtAmountBeforeTax.Top = subRptDiscountRecapitulation.Top + subRptDiscountRecapitulation.Height;
			txtTax.Top = txtAmountBeforeTax.Top + txtAmountBeforeTax.Height;
			txtAmount.Top = txtTax.Top + txtTax.Height;
			txtAdvance.Top = txtAmount.Top + txtAmount.Height;
			txtAdvanceTax.Top = txtAdvance.Top + txtAdvance.Height;
			txtAdvanceBase.Top = txtAdvanceTax.Top + txtAdvanceTax.Height;
			txtFinalAmount.Top = txtAdvanceBase.Top + txtAdvanceBase.Height;
			// The parallel-currency row sits 2 mm below the amount-due row to separate it from the
			// main totals.
			txtAmountParalelCurrency.Top = txtFinalAmount.Top + txtFinalAmount.Height + Utils.Utils.MmToInches(2f);
			
			lblAmountBeforeDiscount.Top = 0;
			lblDiscount.Top = lblAmountBeforeDiscount.Top + lblAmountBeforeDiscount.Height;
			// Labels are stacked independently of the amount boxes; after the two discount rows
			// they restart below the sub-report, so both columns stay level only while each label
			// keeps its amount box's height.
			lblAmountBeforeTax.Top = subRptDiscountRecapitulation.Top + subRptDiscountRecapitulation.Height;
			lblTax.Top = lblAmountBeforeTax.Top + lblAmountBeforeTax.Height;
			lblAmount.Top = lblTax.Top + lblTax.Height;
			lblAdvance.Top = lblAmount.Top + lblAmount.Height;
			lblAdvanceTax.Top = lblAdvance.Top + lblAdvance.Height;
			lblAdvanceBase.Top = lblAdvanceTax.Top + lblAdvanceTax.Height;
			lblFinalAmount.Top = lblAdvanceBase.Top + lblAdvanceBase.Height;
			lblAmountParalelCurrency.Top = lblFinalAmount.Top + lblFinalAmount.Height + Utils.Utils.MmToInches(2f);
			lblExchangeRate.Top = lblAmountParalelCurrency.Top + lblAmountParalelCurrency.Height;
			
			txtCurrencyAmountBeforeDiscount.Top = txtAmountBeforeDiscount.Top;
			txtCurrencyDiscount.Top = txtDiscount.Top;
			txtCurrencyAmountBeforeTax.Top = txtAmountBeforeTax.Top;
			txtCurrencyTax.Top = txtTax.Top;
			txtCurrencyAmount.Top = txtAmount.Top;
			txtCurrencyAdvance.Top = txtAdvance.Top;
			
			txtCurrencyAdvanceTax.Top = txtAdvanceTax.Top;
			txtCurrencyAdvanceBase.Top = txtAdvanceBase.Top;

			txtCurrencyFinalAmount.Top = txtFinalAmount.Top;
			
			txtCurrencyAmountParalelCurrency.Top = txtAmountParalelCurrency.Top;
			
			lineAmountBeforeTax.Top = txtAmountBeforeTax.Top;
			lineAmount.Top = txtAmount.Top;
			lineAdvance.Top = txtAdvance.Top;
			lineFinalAmount.Top = txtFinalAmount.Top;
			
			// A top at zero means every row above the net amount collapsed, so the divider would
			// sit on the block's top edge and is hidden.
			if(lineAmountBeforeTax.Top <= 0)
				this.lineAmountBeforeTax.Visible = false;
			
			// The band goes behind the first row that applies: amount due if shown, otherwise from
			// the advance row when the advance recap is shown, otherwise the gross amount, each
			// time at the 5 mm row height.
			if(txtFinalAmount.Visible){
				shapeFinalAmount.Top = txtFinalAmount.Top;
				SetControlsHeight(true, Utils.Utils.MmToInches(cHeightMm), shapeFinalAmount);
			} else if(txtAdvanceTax.Visible){
				shapeFinalAmount.Top = txtAdvance.Top;
				SetControlsHeight(true, Utils.Utils.MmToInches(cHeightMm), shapeFinalAmount);
			} else if(txtAmount.Visible && !txtAdvanceTax.Visible){
				shapeFinalAmount.Top = txtAmount.Top;
				SetControlsHeight(true, Utils.Utils.MmToInches(cHeightMm), shapeFinalAmount);
			}
			
			// One setting decides between bold and regular for the whole parallel-currency row and
			// the exchange-rate line; each font is rebuilt from the control's current font with
			// only the style changed.
			System.Drawing.FontStyle lParallelCurrencyStyle = Utils.Utils.ToBool(Settings.Get("IsParallelCurrencyBold", SettingType.Variable), false) ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular;
			this.lblAmountParalelCurrency.Font = new System.Drawing.Font(this.lblAmountParalelCurrency.Font, lParallelCurrencyStyle);
			this.txtCurrencyAmountParalelCurrency.Font = new System.Drawing.Font(this.txtCurrencyAmountParalelCurrency.Font, lParallelCurrencyStyle);
			this.txtAmountParalelCurrency.Font = new System.Drawing.Font(this.txtAmountParalelCurrency.Font, lParallelCurrencyStyle);
			this.lblExchangeRate.Font = new System.Drawing.Font(this.lblExchangeRate.Font, lParallelCurrencyStyle);
		}
		
		/// <summary>
		/// Layout is computed only through this override; until a caller invokes it, the controls
		/// keep the positions the designer set.
		/// </summary>
		public override void PrintWidthChanged(float pPrintWidth)
		{
			PrintWidth = pPrintWidth;
			InitLayout();
		}
		
		/// <summary>
		/// Only the detail section prints; header and footer are hidden and given zero height, and
		/// the detail starts at 0.1 cm.
		/// </summary>
		public override void SetSectionDefaults()
		{
			this.reportHeader.Visible = false;
			this.reportFooter.Visible = false;
			this.reportHeader.Height = 0;
			this.reportFooter.Height = 0;

			this.detail.Visible = true;
			detail.Height = Utils.Utils.CmToInches(0.1f);
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// The calculated-field formulas build captions from numbers, e.g. Tax 25 gives the tax
		/// label plus " (25%):", and zero gives a plain ":"; the advance-tax caption shows the rate
		/// only when MaxTax is positive and Advance differs from Amount.
		/// </summary>
		private void InitializeComponent()
		{
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.shapeFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.lblAmountBeforeDiscount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAmountBeforeDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAmountBeforeDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblDiscount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAdvance = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAdvance = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAdvance = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lineAmountBeforeTax = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lineAmount = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lineAdvance = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lineFinalAmount = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.subRptDiscountRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.lblAmountParalelCurrency = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAmountParalelCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAmountParalelCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAdvanceTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAdvanceTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAdvanceTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAdvanceBase = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAdvanceBase = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyAdvanceBase = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.fldTax = new GrapeCity.ActiveReports.Data.Field();
			this.fldAdvanceTax = new GrapeCity.ActiveReports.Data.Field();
			this.fldDiscount = new GrapeCity.ActiveReports.Data.Field();
			this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
			this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
			this.lblExchangeRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
			((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountBeforeDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountBeforeTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyFinalAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmountParalelCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountParalelCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountParalelCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvanceTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvanceTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvanceBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvanceBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExchangeRate)).BeginInit();
			// 
			// detail
			// 
			this.detail.BackColor = System.Drawing.Color.WhiteSmoke;
			this.detail.CanShrink = true;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
				this.shapeFinalAmount,
				this.lblAmountBeforeDiscount,
				this.txtAmountBeforeDiscount,
				this.txtCurrencyAmountBeforeDiscount,
				this.lblDiscount,
				this.txtDiscount,
				this.txtCurrencyDiscount,
				this.lblAmountBeforeTax,
				this.txtAmountBeforeTax,
				this.txtCurrencyAmountBeforeTax,
				this.lblTax,
				this.txtTax,
				this.txtCurrencyTax,
				this.lblAmount,
				this.txtAmount,
				this.txtCurrencyAmount,
				this.lblAdvance,
				this.txtAdvance,
				this.txtCurrencyAdvance,
				this.lblFinalAmount,
				this.txtFinalAmount,
				this.txtCurrencyFinalAmount,
				this.lineAmountBeforeTax,
				this.lineAmount,
				this.lineAdvance,
				this.lineFinalAmount,
				this.subRptDiscountRecapitulation,
				this.lblAmountParalelCurrency,
				this.txtAmountParalelCurrency,
				this.txtCurrencyAmountParalelCurrency,
				this.lblAdvanceTax,
				this.txtAdvanceTax,
				this.txtCurrencyAdvanceTax,
				this.lblAdvanceBase,
				this.txtAdvanceBase,
				this.txtCurrencyAdvanceBase,
				this.lblExchangeRate});
			this.detail.Height = 2.75935F;
			this.detail.Name = "detail";
			// 
			// shapeFinalAmount
			// 
			this.shapeFinalAmount.BackColor = System.Drawing.Color.LightGray;
			this.shapeFinalAmount.Height = 0.1968504F;
			this.shapeFinalAmount.Left = 0.0003937008F;
			this.shapeFinalAmount.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
			this.shapeFinalAmount.LineWeight = 0F;
			this.shapeFinalAmount.Name = "shapeFinalAmount";
			this.shapeFinalAmount.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
			this.shapeFinalAmount.Top = 1.377952F;
			this.shapeFinalAmount.Width = 3.937008F;
			// 
			// lblAmountBeforeDiscount
			// 
			this.lblAmountBeforeDiscount.DataField = "";
			this.lblAmountBeforeDiscount.Height = 0.1968504F;
			this.lblAmountBeforeDiscount.HyperLink = null;
			this.lblAmountBeforeDiscount.Left = 0F;
			this.lblAmountBeforeDiscount.MultiLine = false;
			this.lblAmountBeforeDiscount.Name = "lblAmountBeforeDiscount";
			this.lblAmountBeforeDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAmountBeforeDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAmountBeforeDiscount.Text = "{lblAmountBeforeDiscount::Ukupno:}";
			this.lblAmountBeforeDiscount.Top = 0F;
			this.lblAmountBeforeDiscount.Width = 2.244095F;
			// 
			// txtAmountBeforeDiscount
			// 
			this.txtAmountBeforeDiscount.CanGrow = false;
			this.txtAmountBeforeDiscount.DataField = "AmountBeforeDiscount";
			this.txtAmountBeforeDiscount.DistinctField = "";
			this.txtAmountBeforeDiscount.Height = 0.1968504F;
			this.txtAmountBeforeDiscount.Left = 2.244095F;
			this.txtAmountBeforeDiscount.MultiLine = false;
			this.txtAmountBeforeDiscount.Name = "txtAmountBeforeDiscount";
			this.txtAmountBeforeDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
			this.txtAmountBeforeDiscount.SummaryGroup = "";
			this.txtAmountBeforeDiscount.Text = null;
			this.txtAmountBeforeDiscount.Top = 0F;
			this.txtAmountBeforeDiscount.Width = 1.181102F;
			// 
			// txtCurrencyAmountBeforeDiscount
			// 
			this.txtCurrencyAmountBeforeDiscount.DataField = "InvCurrency";
			this.txtCurrencyAmountBeforeDiscount.DistinctField = "";
			this.txtCurrencyAmountBeforeDiscount.Height = 0.1968504F;
			this.txtCurrencyAmountBeforeDiscount.Left = 3.425197F;
			this.txtCurrencyAmountBeforeDiscount.Name = "txtCurrencyAmountBeforeDiscount";
			this.txtCurrencyAmountBeforeDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAmountBeforeDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyAmountBeforeDiscount.SummaryGroup = "";
			this.txtCurrencyAmountBeforeDiscount.Text = null;
			this.txtCurrencyAmountBeforeDiscount.Top = 0F;
			this.txtCurrencyAmountBeforeDiscount.Width = 0.511811F;
			// 
			// lblDiscount
			// 
			this.lblDiscount.DataField = "fldDiscount";
			this.lblDiscount.Height = 0.1968504F;
			this.lblDiscount.HyperLink = null;
			this.lblDiscount.Left = 0F;
			this.lblDiscount.MultiLine = false;
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblDiscount.Text = "";
			this.lblDiscount.Top = 0.1968504F;
			this.lblDiscount.Width = 2.244095F;
			// 
			// txtDiscount
			// 
			this.txtDiscount.CanGrow = false;
			this.txtDiscount.DataField = "DiscountAmount";
			this.txtDiscount.DistinctField = "";
			this.txtDiscount.Height = 0.1968504F;
			this.txtDiscount.Left = 2.244095F;
			this.txtDiscount.MultiLine = false;
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
			this.txtDiscount.SummaryGroup = "";
			this.txtDiscount.Text = null;
			this.txtDiscount.Top = 0.1968504F;
			this.txtDiscount.Width = 1.181103F;
			// 
			// txtCurrencyDiscount
			// 
			this.txtCurrencyDiscount.DataField = "InvCurrency";
			this.txtCurrencyDiscount.DistinctField = "";
			this.txtCurrencyDiscount.Height = 0.1968504F;
			this.txtCurrencyDiscount.Left = 3.425197F;
			this.txtCurrencyDiscount.Name = "txtCurrencyDiscount";
			this.txtCurrencyDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyDiscount.SummaryGroup = "";
			this.txtCurrencyDiscount.Text = null;
			this.txtCurrencyDiscount.Top = 0.1968504F;
			this.txtCurrencyDiscount.Width = 0.511811F;
			// 
			// lblAmountBeforeTax
			// 
			this.lblAmountBeforeTax.DataField = "";
			this.lblAmountBeforeTax.Height = 0.1968504F;
			this.lblAmountBeforeTax.HyperLink = null;
			this.lblAmountBeforeTax.Left = 0.0003937008F;
			this.lblAmountBeforeTax.MultiLine = false;
			this.lblAmountBeforeTax.Name = "lblAmountBeforeTax";
			this.lblAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAmountBeforeTax.Text = "{lblAmountBeforeTax::Ukupno bez PDV-a:}";
			this.lblAmountBeforeTax.Top = 0.5905512F;
			this.lblAmountBeforeTax.Width = 2.244095F;
			// 
			// txtAmountBeforeTax
			// 
			this.txtAmountBeforeTax.CanGrow = false;
			this.txtAmountBeforeTax.DataField = "AmountBeforeTax";
			this.txtAmountBeforeTax.DistinctField = "";
			this.txtAmountBeforeTax.Height = 0.1968504F;
			this.txtAmountBeforeTax.Left = 2.244489F;
			this.txtAmountBeforeTax.MultiLine = false;
			this.txtAmountBeforeTax.Name = "txtAmountBeforeTax";
			this.txtAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
			this.txtAmountBeforeTax.SummaryGroup = "";
			this.txtAmountBeforeTax.Tag = "";
			this.txtAmountBeforeTax.Text = null;
			this.txtAmountBeforeTax.Top = 0.5905512F;
			this.txtAmountBeforeTax.Width = 1.181103F;
			// 
			// txtCurrencyAmountBeforeTax
			// 
			this.txtCurrencyAmountBeforeTax.DataField = "InvCurrency";
			this.txtCurrencyAmountBeforeTax.DistinctField = "";
			this.txtCurrencyAmountBeforeTax.Height = 0.1968504F;
			this.txtCurrencyAmountBeforeTax.Left = 3.425591F;
			this.txtCurrencyAmountBeforeTax.Name = "txtCurrencyAmountBeforeTax";
			this.txtCurrencyAmountBeforeTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAmountBeforeTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyAmountBeforeTax.SummaryGroup = "";
			this.txtCurrencyAmountBeforeTax.Text = null;
			this.txtCurrencyAmountBeforeTax.Top = 0.5905512F;
			this.txtCurrencyAmountBeforeTax.Width = 0.511811F;
			// 
			// lblTax
			// 
			this.lblTax.DataField = "fldTax";
			this.lblTax.Height = 0.1968504F;
			this.lblTax.HyperLink = null;
			this.lblTax.Left = 0.0003937008F;
			this.lblTax.MultiLine = false;
			this.lblTax.Name = "lblTax";
			this.lblTax.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblTax.Text = "";
			this.lblTax.Top = 0.7874015F;
			this.lblTax.Width = 2.244095F;
			// 
			// txtTax
			// 
			this.txtTax.CanGrow = false;
			this.txtTax.DataField = "TaxAmount";
			this.txtTax.DistinctField = "";
			this.txtTax.Height = 0.1968504F;
			this.txtTax.Left = 2.244489F;
			this.txtTax.MultiLine = false;
			this.txtTax.Name = "txtTax";
			this.txtTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
			this.txtTax.SummaryGroup = "";
			this.txtTax.Text = null;
			this.txtTax.Top = 0.7874015F;
			this.txtTax.Width = 1.181103F;
			// 
			// txtCurrencyTax
			// 
			this.txtCurrencyTax.DataField = "InvCurrency";
			this.txtCurrencyTax.DistinctField = "";
			this.txtCurrencyTax.Height = 0.1968504F;
			this.txtCurrencyTax.Left = 3.425591F;
			this.txtCurrencyTax.Name = "txtCurrencyTax";
			this.txtCurrencyTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyTax.SummaryGroup = "";
			this.txtCurrencyTax.Text = null;
			this.txtCurrencyTax.Top = 0.7874015F;
			this.txtCurrencyTax.Width = 0.511811F;
			// 
			// lblAmount
			// 
			this.lblAmount.DataField = "";
			this.lblAmount.Height = 0.1968504F;
			this.lblAmount.HyperLink = null;
			this.lblAmount.Left = 0.0003937008F;
			this.lblAmount.MultiLine = false;
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAmount.Text = "{lblAmount::Sveukupno:}";
			this.lblAmount.Top = 0.984252F;
			this.lblAmount.Width = 2.244095F;
			// 
			// txtAmount
			// 
			this.txtAmount.CanGrow = false;
			this.txtAmount.DataField = "Amount";
			this.txtAmount.DistinctField = "";
			this.txtAmount.Height = 0.1968504F;
			this.txtAmount.Left = 2.244489F;
			this.txtAmount.MultiLine = false;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
			this.txtAmount.SummaryGroup = "";
			this.txtAmount.Tag = "";
			this.txtAmount.Text = null;
			this.txtAmount.Top = 0.984252F;
			this.txtAmount.Width = 1.181103F;
			// 
			// txtCurrencyAmount
			// 
			this.txtCurrencyAmount.DataField = "InvCurrency";
			this.txtCurrencyAmount.DistinctField = "";
			this.txtCurrencyAmount.Height = 0.1968504F;
			this.txtCurrencyAmount.Left = 3.425591F;
			this.txtCurrencyAmount.Name = "txtCurrencyAmount";
			this.txtCurrencyAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyAmount.SummaryGroup = "";
			this.txtCurrencyAmount.Text = null;
			this.txtCurrencyAmount.Top = 0.984252F;
			this.txtCurrencyAmount.Width = 0.511811F;
			// 
			// lblAdvance
			// 
			this.lblAdvance.DataField = "";
			this.lblAdvance.Height = 0.1968504F;
			this.lblAdvance.HyperLink = null;
			this.lblAdvance.Left = 0.0003937008F;
			this.lblAdvance.MultiLine = false;
			this.lblAdvance.Name = "lblAdvance";
			this.lblAdvance.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAdvance.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAdvance.Text = "{lblAdvance::Predujam:}";
			this.lblAdvance.Top = 1.181102F;
			this.lblAdvance.Width = 2.244095F;
			// 
			// txtAdvance
			// 
			this.txtAdvance.CanGrow = false;
			this.txtAdvance.DataField = "Advance";
			this.txtAdvance.DistinctField = "";
			this.txtAdvance.Height = 0.1968504F;
			this.txtAdvance.Left = 2.244489F;
			this.txtAdvance.MultiLine = false;
			this.txtAdvance.Name = "txtAdvance";
			this.txtAdvance.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1; ddo-shrink-to-fit: none";
			this.txtAdvance.SummaryGroup = "";
			this.txtAdvance.Tag = "";
			this.txtAdvance.Text = null;
			this.txtAdvance.Top = 1.181102F;
			this.txtAdvance.Width = 1.181103F;
			// 
			// txtCurrencyAdvance
			// 
			this.txtCurrencyAdvance.DataField = "InvCurrency";
			this.txtCurrencyAdvance.DistinctField = "";
			this.txtCurrencyAdvance.Height = 0.1968504F;
			this.txtCurrencyAdvance.Left = 3.425591F;
			this.txtCurrencyAdvance.Name = "txtCurrencyAdvance";
			this.txtCurrencyAdvance.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAdvance.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyAdvance.SummaryGroup = "";
			this.txtCurrencyAdvance.Text = null;
			this.txtCurrencyAdvance.Top = 1.181102F;
			this.txtCurrencyAdvance.Width = 0.511811F;
			// 
			// lblFinalAmount
			// 
			this.lblFinalAmount.DataField = "";
			this.lblFinalAmount.Height = 0.1968504F;
			this.lblFinalAmount.HyperLink = null;
			this.lblFinalAmount.Left = 0.0003937008F;
			this.lblFinalAmount.MultiLine = false;
			this.lblFinalAmount.Name = "lblFinalAmount";
			this.lblFinalAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblFinalAmount.Text = "{lblFinalAmount::Za platiti:}";
			this.lblFinalAmount.Top = 1.377952F;
			this.lblFinalAmount.Width = 2.244095F;
			// 
			// txtFinalAmount
			// 
			this.txtFinalAmount.CanGrow = false;
			this.txtFinalAmount.DataField = "FinalAmount";
			this.txtFinalAmount.DistinctField = "";
			this.txtFinalAmount.Height = 0.1968513F;
			this.txtFinalAmount.Left = 2.244489F;
			this.txtFinalAmount.MultiLine = false;
			this.txtFinalAmount.Name = "txtFinalAmount";
			this.txtFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1; ddo-shrink-to-fit: none";
			this.txtFinalAmount.SummaryGroup = "";
			this.txtFinalAmount.Tag = "";
			this.txtFinalAmount.Text = null;
			this.txtFinalAmount.Top = 1.377952F;
			this.txtFinalAmount.Width = 1.181103F;
			// 
			// txtCurrencyFinalAmount
			// 
			this.txtCurrencyFinalAmount.DataField = "InvCurrency";
			this.txtCurrencyFinalAmount.DistinctField = "";
			this.txtCurrencyFinalAmount.Height = 0.1968504F;
			this.txtCurrencyFinalAmount.Left = 3.425591F;
			this.txtCurrencyFinalAmount.Name = "txtCurrencyFinalAmount";
			this.txtCurrencyFinalAmount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyFinalAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyFinalAmount.SummaryGroup = "";
			this.txtCurrencyFinalAmount.Text = null;
			this.txtCurrencyFinalAmount.Top = 1.377952F;
			this.txtCurrencyFinalAmount.Width = 0.511811F;
			// 
			// lineAmountBeforeTax
			// 
			this.lineAmountBeforeTax.Height = 0F;
			this.lineAmountBeforeTax.Left = 0F;
			this.lineAmountBeforeTax.LineWeight = 1F;
			this.lineAmountBeforeTax.Name = "lineAmountBeforeTax";
			this.lineAmountBeforeTax.Top = 0.5866142F;
			this.lineAmountBeforeTax.Width = 3.937008F;
			this.lineAmountBeforeTax.X1 = 0F;
			this.lineAmountBeforeTax.X2 = 3.937008F;
			this.lineAmountBeforeTax.Y1 = 0.5866142F;
			this.lineAmountBeforeTax.Y2 = 0.5866142F;
			// 
			// lineAmount
			// 
			this.lineAmount.Height = 0F;
			this.lineAmount.Left = 0.0003937008F;
			this.lineAmount.LineWeight = 1F;
			this.lineAmount.Name = "lineAmount";
			this.lineAmount.Top = 0.984252F;
			this.lineAmount.Width = 3.937008F;
			this.lineAmount.X1 = 0.0003937008F;
			this.lineAmount.X2 = 3.937402F;
			this.lineAmount.Y1 = 0.984252F;
			this.lineAmount.Y2 = 0.984252F;
			// 
			// lineAdvance
			// 
			this.lineAdvance.Height = 0F;
			this.lineAdvance.Left = 0.0003937008F;
			this.lineAdvance.LineWeight = 1F;
			this.lineAdvance.Name = "lineAdvance";
			this.lineAdvance.Top = 1.181102F;
			this.lineAdvance.Width = 3.937008F;
			this.lineAdvance.X1 = 0.0003937008F;
			this.lineAdvance.X2 = 3.937402F;
			this.lineAdvance.Y1 = 1.181102F;
			this.lineAdvance.Y2 = 1.181102F;
			// 
			// lineFinalAmount
			// 
			this.lineFinalAmount.Height = 0F;
			this.lineFinalAmount.Left = 0.0003937008F;
			this.lineFinalAmount.LineWeight = 1F;
			this.lineFinalAmount.Name = "lineFinalAmount";
			this.lineFinalAmount.Top = 1.377952F;
			this.lineFinalAmount.Width = 3.937008F;
			this.lineFinalAmount.X1 = 0.0003937008F;
			this.lineFinalAmount.X2 = 3.937402F;
			this.lineFinalAmount.Y1 = 1.377952F;
			this.lineFinalAmount.Y2 = 1.377952F;
			// 
			// subRptDiscountRecapitulation
			// 
			this.subRptDiscountRecapitulation.CloseBorder = false;
			this.subRptDiscountRecapitulation.Height = 0.1968504F;
			this.subRptDiscountRecapitulation.Left = 0.0003937008F;
			this.subRptDiscountRecapitulation.Name = "subRptDiscountRecapitulation";
			this.subRptDiscountRecapitulation.Report = null;
			this.subRptDiscountRecapitulation.ReportName = "SubRptDiscountRecapitulation";
			this.subRptDiscountRecapitulation.Top = 0.3937008F;
			this.subRptDiscountRecapitulation.Width = 3.937008F;
			// 
			// lblAmountParalelCurrency
			// 
			this.lblAmountParalelCurrency.DataField = "";
			this.lblAmountParalelCurrency.Height = 0.1968504F;
			this.lblAmountParalelCurrency.HyperLink = null;
			this.lblAmountParalelCurrency.Left = 0.0003937008F;
			this.lblAmountParalelCurrency.MultiLine = false;
			this.lblAmountParalelCurrency.Name = "lblAmountParalelCurrency";
			this.lblAmountParalelCurrency.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAmountParalelCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAmountParalelCurrency.Text = "{lblAmountParalelCurrency::Iznos u $Currency$:}";
			this.lblAmountParalelCurrency.Top = 1.733858F;
			this.lblAmountParalelCurrency.Width = 2.244095F;
			// 
			// txtAmountParalelCurrency
			// 
			this.txtAmountParalelCurrency.CanGrow = false;
			this.txtAmountParalelCurrency.DataField = "AmountParalelCurrency";
			this.txtAmountParalelCurrency.DistinctField = "";
			this.txtAmountParalelCurrency.Height = 0.1968504F;
			this.txtAmountParalelCurrency.Left = 2.244489F;
			this.txtAmountParalelCurrency.MultiLine = false;
			this.txtAmountParalelCurrency.Name = "txtAmountParalelCurrency";
			this.txtAmountParalelCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1; ddo-shrink-to-fit: none";
			this.txtAmountParalelCurrency.SummaryGroup = "";
			this.txtAmountParalelCurrency.Tag = "";
			this.txtAmountParalelCurrency.Text = null;
			this.txtAmountParalelCurrency.Top = 1.733858F;
			this.txtAmountParalelCurrency.Width = 1.181103F;
			// 
			// txtCurrencyAmountParalelCurrency
			// 
			this.txtCurrencyAmountParalelCurrency.DataField = "InvParalelCurrency";
			this.txtCurrencyAmountParalelCurrency.DistinctField = "";
			this.txtCurrencyAmountParalelCurrency.Height = 0.1968504F;
			this.txtCurrencyAmountParalelCurrency.Left = 3.425591F;
			this.txtCurrencyAmountParalelCurrency.Name = "txtCurrencyAmountParalelCurrency";
			this.txtCurrencyAmountParalelCurrency.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAmountParalelCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtCurrencyAmountParalelCurrency.SummaryGroup = "";
			this.txtCurrencyAmountParalelCurrency.Text = null;
			this.txtCurrencyAmountParalelCurrency.Top = 1.733858F;
			this.txtCurrencyAmountParalelCurrency.Width = 0.511811F;
			// 
			// lblAdvanceTax
			// 
			this.lblAdvanceTax.DataField = "fldAdvanceTax";
			this.lblAdvanceTax.Height = 0.1968504F;
			this.lblAdvanceTax.HyperLink = null;
			this.lblAdvanceTax.Left = 0.0003937008F;
			this.lblAdvanceTax.MultiLine = false;
			this.lblAdvanceTax.Name = "lblAdvanceTax";
			this.lblAdvanceTax.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAdvanceTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAdvanceTax.Text = "";
			this.lblAdvanceTax.Top = 2.016536F;
			this.lblAdvanceTax.Width = 2.244095F;
			// 
			// txtAdvanceTax
			// 
			this.txtAdvanceTax.CanGrow = false;
			this.txtAdvanceTax.DataField = "";
			this.txtAdvanceTax.DistinctField = "";
			this.txtAdvanceTax.Height = 0.1968504F;
			this.txtAdvanceTax.Left = 2.244489F;
			this.txtAdvanceTax.MultiLine = false;
			this.txtAdvanceTax.Name = "txtAdvanceTax";
			this.txtAdvanceTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1; ddo-shrink-to-fit: none";
			this.txtAdvanceTax.SummaryGroup = "";
			this.txtAdvanceTax.Tag = "";
			this.txtAdvanceTax.Text = null;
			this.txtAdvanceTax.Top = 2.016536F;
			this.txtAdvanceTax.Width = 1.181103F;
			// 
			// txtCurrencyAdvanceTax
			// 
			this.txtCurrencyAdvanceTax.DataField = "InvCurrency";
			this.txtCurrencyAdvanceTax.DistinctField = "";
			this.txtCurrencyAdvanceTax.Height = 0.1968504F;
			this.txtCurrencyAdvanceTax.Left = 3.425591F;
			this.txtCurrencyAdvanceTax.Name = "txtCurrencyAdvanceTax";
			this.txtCurrencyAdvanceTax.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAdvanceTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtCurrencyAdvanceTax.SummaryGroup = "";
			this.txtCurrencyAdvanceTax.Text = null;
			this.txtCurrencyAdvanceTax.Top = 2.016536F;
			this.txtCurrencyAdvanceTax.Width = 0.511811F;
			// 
			// lblAdvanceBase
			// 
			this.lblAdvanceBase.DataField = "";
			this.lblAdvanceBase.Height = 0.1968504F;
			this.lblAdvanceBase.HyperLink = null;
			this.lblAdvanceBase.Left = 0.0003937008F;
			this.lblAdvanceBase.MultiLine = false;
			this.lblAdvanceBase.Name = "lblAdvanceBase";
			this.lblAdvanceBase.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblAdvanceBase.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblAdvanceBase.Text = "{lblAdvanceBase::Osnovica za predujam:}";
			this.lblAdvanceBase.Top = 2.264961F;
			this.lblAdvanceBase.Width = 2.244095F;
			// 
			// txtAdvanceBase
			// 
			this.txtAdvanceBase.CanGrow = false;
			this.txtAdvanceBase.DataField = "";
			this.txtAdvanceBase.DistinctField = "";
			this.txtAdvanceBase.Height = 0.1968504F;
			this.txtAdvanceBase.Left = 2.244489F;
			this.txtAdvanceBase.MultiLine = false;
			this.txtAdvanceBase.Name = "txtAdvanceBase";
			this.txtAdvanceBase.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1; ddo-shrink-to-fit: none";
			this.txtAdvanceBase.SummaryGroup = "";
			this.txtAdvanceBase.Tag = "";
			this.txtAdvanceBase.Text = null;
			this.txtAdvanceBase.Top = 2.264961F;
			this.txtAdvanceBase.Width = 1.181103F;
			// 
			// txtCurrencyAdvanceBase
			// 
			this.txtCurrencyAdvanceBase.DataField = "InvCurrency";
			this.txtCurrencyAdvanceBase.DistinctField = "";
			this.txtCurrencyAdvanceBase.Height = 0.1968504F;
			this.txtCurrencyAdvanceBase.Left = 3.425591F;
			this.txtCurrencyAdvanceBase.Name = "txtCurrencyAdvanceBase";
			this.txtCurrencyAdvanceBase.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
			this.txtCurrencyAdvanceBase.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtCurrencyAdvanceBase.SummaryGroup = "";
			this.txtCurrencyAdvanceBase.Text = null;
			this.txtCurrencyAdvanceBase.Top = 2.264961F;
			this.txtCurrencyAdvanceBase.Width = 0.511811F;
			// 
			// fldTax
			// 
			this.fldTax.DefaultValue = null;
			this.fldTax.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			this.fldTax.Formula = "={lblTax::Iznos PDV-a}  + (Tax > 0 ? \" (\" + Tax.ToString(\"###0.##\") + \"%):\" : \":\")";
			this.fldTax.Name = "fldTax";
			this.fldTax.Tag = null;
			// 
			// fldAdvanceTax
			// 
			this.fldAdvanceTax.DefaultValue = null;
			this.fldAdvanceTax.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			this.fldAdvanceTax.Formula = "={lblAdvanceTax::PDV predujma}  + (MaxTax > 0 && Advance != Amount ? \" (\" + MaxTax.ToString(\"###0.##\") + \"%):\" : \":\")";
			this.fldAdvanceTax.Name = "fldAdvanceTax";
			this.fldAdvanceTax.Tag = null;
			// 
			// fldDiscount
			// 
			this.fldDiscount.DefaultValue = null;
			this.fldDiscount.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			this.fldDiscount.Formula = "={lblDiscount::Popust}  + (Discount > 0 ? \" (\" + Discount.ToString(\"#,##0.##\") + \"%):\" : \":\")";
			this.fldDiscount.Name = "fldDiscount";
			this.fldDiscount.Tag = null;
			// 
			// reportHeader
			// 
			this.reportHeader.CanShrink = true;
			this.reportHeader.Height = 0F;
			this.reportHeader.Name = "reportHeader";
			this.reportHeader.Visible = false;
			// 
			// reportFooter
			// 
			this.reportFooter.Height = 0F;
			this.reportFooter.Name = "reportFooter";
			// 
			// lblExchangeRate
			// 
			this.lblExchangeRate.DataField = "";
			this.lblExchangeRate.Height = 0.1968504F;
			this.lblExchangeRate.HyperLink = null;
			this.lblExchangeRate.Left = 0F;
			this.lblExchangeRate.MultiLine = false;
			this.lblExchangeRate.Name = "lblExchangeRate";
			this.lblExchangeRate.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.lblExchangeRate.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
			this.lblExchangeRate.Text = "";
			this.lblExchangeRate.Top = 2.472F;
			this.lblExchangeRate.Width = 3.937F;
			// 
			// SubRptRecapitulation
			// 
			this.CalculatedFields.Add(this.fldTax);
			this.MasterReport = false;
			this.CalculatedFields.Add(this.fldAdvanceTax);
			this.CalculatedFields.Add(this.fldDiscount);
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 3.9375F;
			this.Sections.Add(this.reportHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.reportFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountBeforeDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmountBeforeTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountBeforeTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountBeforeTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFinalAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFinalAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyFinalAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmountParalelCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountParalelCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountParalelCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvanceTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvanceTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAdvanceBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAdvanceBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExchangeRate)).EndInit();
		}
	}
}
