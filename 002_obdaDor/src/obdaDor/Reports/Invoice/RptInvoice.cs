/*
 * Builds an invoice report on the shared RptMain base. Its sections are a group header per invoice
 * ID, with customer and general-data subreports and item column captions, a detail row per item,
 * and a group footer holding recapitulation subreports, notes, a QR image and signature blocks.
 * The constructor attaches the event handlers. At report start, settings and first-row fields are
 * read into show-flags, the general-data string is parsed into a dictionary, the chosen subreports
 * are created and started, the notes are filled and the vertical layout is stacked. Column widths
 * and horizontal positions come from InitLayout, which runs from the page-settings and landscape
 * overrides. The header and detail handlers then narrow or hide columns, using counters that
 * persist across format events.
 */
namespace obdaDor.Reports.Invoice
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Linq;
	using GrapeCity.ActiveReports;
	using GrapeCity.ActiveReports.Document.Section;
	using GrapeCity.ActiveReports.SectionReportModel;
	using obdaDor.Utils;

	/// <summary>
	/// Summary description for RptInvoice.
	/// </summary>
	public partial class RptInvoice : RptMain
	{
		# region Private properties

		/// <summary>
		/// Subreport instances are created in RptReportStart only when their matching _show flag is
		/// set and stay null otherwise, so every later use sits behind that same flag.
		/// </summary>
		private SubRptCustomer _subRptCustomer;
		private SubRptGeneralData _subRptGeneralData;
		private SubRptGeneralData _subRptGeneralData2;
		private SubRptGeneralData _subRptGeneralData3;
		private SubRptRecapitulation _subRptRecapitulation;
		private SubRptTaxRecapitulation _subRptTaxRecapitulation;
		private SubRptRateWeightRecapitulation _subRptRateWeightRecapitulation;
		private SubRptPaymentRecapitulation _subRptPaymentRecapitulation;
		private SubRptAdvanceRecapitulation _subRptAdvanceRecapitulation;
		/// <summary>
		/// Key/value pairs parsed from the GeneralData setting. It stays null until RptReportStart
		/// runs, which is why RptPageHeaderFormat and GetGeneralDataValue check for null.
		/// </summary>
		private Dictionary<string, string> _generalData;
		/// <summary>
		/// Visibility flags computed once in RptReportStart from settings and data fields; they
		/// decide which subreports are created, started and bound to data.
		/// </summary>
		private bool _showTaxRecapitulation;
		private bool _showRateWeightRecapitulation;
		private bool _showPaymentRecapitulation;
		private bool _showAdvanceRecapitulation;
		private bool _showItemsDiscounts;
		private bool _showDiscounts;
		private bool _showGeneralData;
		private bool _showGeneralData2;
		private bool _showGeneralData3;
		private bool _showItemTag;
		private bool _showItemDescription;
		private bool _showItemCurrency;
		/// <summary>
		/// Counts formatted detail rows; DetailFormat compares it with _numRecords so that only the
		/// last row loses its separator line.
		/// </summary>
		private int _counter;
		private int _numRecords;
		/// <summary>
		/// Number of group-header format events so far; only the first (value 0) fills the customer
		/// and general-data subreports, later ones collapse them.
		/// </summary>
		private int _groupHeaderCounter;
		/// <summary>
		/// Default true, but RptReportStart overwrites both flags from settings before any section
		/// is formatted.
		/// </summary>
		private bool _showCustomerInfo = true;
		private bool _showRecapitulation = true;
		/// <summary>
		/// Value of the ShowPrices setting. InitLayout compares it with "PriceAmount", "Price",
		/// "PriceDiscount" and "None"; any other value keeps every price column.
		/// </summary>
		private string _showPrices = "";
		/// <summary>
		/// Running item number printed in txtRb. A row without a unit sets it to 0, and the
		/// increment at the end of DetailFormat turns that into 1, so numbering restarts after each
		/// such row.
		/// </summary>
		private int _itemRb = 1;
		/// <summary>
		/// ItemNameFormat template with $ID$, $Name$, $Description$, $Tag$ and $NewLine$
		/// placeholders; when empty, txtName keeps its bound MaterialName.
		/// </summary>
		private string _itemNameFormat = "";

		#endregion

		/// <summary>
		/// InitializeComponent must run before Init, because Init subscribes to sections and
		/// controls that InitializeComponent creates.
		/// </summary>
		public RptInvoice(ReportSettings pSettings)
			: base(pSettings)
		{
			InitializeComponent();
			Init();
		}

		# region Private methods

		/// <summary>
		/// Init and bind events
		/// </summary>
		private void Init()
		{
			// Report start fills the flags and subreports that the header, detail and footer
			// handlers rely on, so those handlers only do per-section work.
			this.ReportStart += RptReportStart;
			groupHeaderDokument.Format += GroupHeaderDokumentFormat;
			groupFooterDokument.Format += GroupFooterDokumentFormat;
			detail.Format += DetailFormat;
			// Sections are looked up by the names given in InitializeComponent, so renaming a
			// section breaks these lookups.
			Sections["pageHeader"].Format += RptPageHeaderFormat;
			Sections["pageFooter"].BeforePrint += PageFooterBeforePrint;
		}

		/// <summary>
		/// Control visibility of page footer & footer notes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageFooterBeforePrint(object sender, EventArgs e)
		{
			// Visibility is only recalculated when all three hold: the last-pages setting, the
			// footer-notes setting and a non-empty footer text; otherwise the footer controls keep
			// their current state.
			if (Settings.Get("ShowPageFooterOnlyOnLastPages", SettingType.Variable).ToBool(false) && Settings.Get("PrintFooterNotes", SettingType.Variable).ToBool(false) && !Settings.Get("FooterText", SettingType.Variable).ToStr("").IsEmpty())
			{
				// The text is split on ';' and its first two parts are compared as integers; for
				// example "3;3" shows the footer line and "2;3" hides it.
				ReportInfo varPageCount = Sections["pageFooter"].Controls["varPageCount"] as ReportInfo;
				Sections["pageFooter"].Controls["lnFooter"].Visible = varPageCount.Text.Split(";", 0, "").ToInt(-1, true) == varPageCount.Text.Split(";", 1, "").ToInt(-1, true);
				// The footer text follows the line, so both appear or disappear together.
				Sections["pageFooter"].Controls["lblFooterText"].Visible = Sections["pageFooter"].Controls["lnFooter"].Visible;
			}
		}

		/// <summary>
		/// Control visibility of logo, not on first page
		/// </summary>
		private void RptPageHeaderFormat(object sender, EventArgs e)
		{
			// From page 2 on, and only when ShowTextLogoOnOtherPages is set, the shared page
			// header is redrawn with the RacCreateDateTime general-data value, or an empty string
			// when it is absent.
			if (Settings.Get("ShowTextLogoOnOtherPages", SettingType.Variable).ToBool(false) && PageNumber > 1)
				Util.SetReportPageHeader(true, _generalData != null && _generalData.ContainsKey("RacCreateDateTime") ? _generalData["RacCreateDateTime"] : "");
		}

		/// <summary>
		/// Init report layout
		/// </summary>
		private void InitLayout()
		{
			// Settings are read first because the width rules below depend on _showPrices,
			// _showItemTag and _showItemCurrency.
			_showPrices = Settings.Get("ShowPrices", SettingType.Variable).ToStr("");
			_showItemTag = Settings.Get("ShowItemTag", SettingType.Variable).ToBool(false);
			_showItemDescription = Settings.Get("ShowItemDescription", SettingType.Variable).ToBool(false);
			_showItemCurrency = Settings.Get("IsShowItemCurrency", SettingType.Variable).ToBool(false);

			#region MaxWidth fix

			// Fixed column widths are given in millimetres and converted to inches, the unit of
			// every Left, Width and PrintWidth value; for example 13 mm becomes about 0.512 in.
			float lAmountWidth = obdaDor.Utils.Utils.MmToInches(22);
			float lQuantityWidth = obdaDor.Utils.Utils.MmToInches(18);
			float lTaxWidth = obdaDor.Utils.Utils.MmToInches(13);
			float lDiscountWidth = obdaDor.Utils.Utils.MmToInches(13);
			float lUnitWidth = obdaDor.Utils.Utils.MmToInches(12);
			float lRbWidth = obdaDor.Utils.Utils.MmToInches(7.5f);
			float lTagWidth = obdaDor.Utils.Utils.MmToInches(19);
			float lCurrencyWidth = obdaDor.Utils.Utils.MmToInches(8);

			lblTax.Width = lTaxWidth;
			lblAmount.Width = lAmountWidth;
			lblPrice.Width = lAmountWidth;
			lblPriceBeforeDiscount.Width = lAmountWidth;
			lblQuantity.Width = lQuantityWidth;
			lblUnit.Width = lUnitWidth;
			lblDiscount.Width = lDiscountWidth;
			// Disabled tag and currency columns get zero width, so the stacking below gives them
			// no space instead of hiding them.
			lblTag.Width = (_showItemTag ? lTagWidth : 0);
			lblRb.Width = lRbWidth;
			lblCurrency.Width = (_showItemCurrency ? lCurrencyWidth : 0);

			// These rules zero caption widths by ShowPrices. "PriceAmount" drops only tax. "Price"
			// keeps only price-before-discount. "PriceDiscount" keeps only price. "None" drops all
			// five price columns.
			if (_showPrices.Equals("PriceAmount") || _showPrices.Equals("Price") || _showPrices.Equals("PriceDiscount") || _showPrices.Equals("None"))
				lblTax.Width = 0;
			if (_showPrices.Equals("Price") || _showPrices.Equals("PriceDiscount") || _showPrices.Equals("None"))
				lblAmount.Width = 0;
			if (_showPrices.Equals("PriceDiscount") || _showPrices.Equals("None"))
				lblPriceBeforeDiscount.Width = 0;
			if (_showPrices.Equals("PriceDiscount") || _showPrices.Equals("Price") || _showPrices.Equals("None"))
				lblDiscount.Width = 0;
			if (_showPrices.Equals("None") || _showPrices.Equals("Price"))
				lblPrice.Width = 0;

			#endregion

			#region MaxWidth repair

			// Each value box copies its caption's width, so values always line up under their
			// captions.
			txtTax.Width = lblTax.Width;
			txtAmount.Width = lblAmount.Width;
			txtPrice.Width = lblPrice.Width;
			txtPriceBeforeDiscount.Width = lblPriceBeforeDiscount.Width;
			txtQuantity.Width = lblQuantity.Width;
			txtUnit.Width = lblUnit.Width;
			txtDiscount.Width = lblDiscount.Width;
			txtRb.Width = lblRb.Width;
			txtTag.Width = lblTag.Width;
			txtCurrency.Width = lblCurrency.Width;

			#endregion

			// The heading spans the whole printable width and is centred by its style.
			lblHeading.Width = PrintWidth;

			#region Horizontal repair

			// Rb, Tag and Name are laid left to right from 0. Currency, Tax, Amount, Price,
			// Discount, PriceBeforeDiscount, Quantity and Unit are stacked right to left from
			// PrintWidth, so a zero-width column takes no space. For example, with PrintWidth
			// 7.0937 and no currency, tax starts at about 6.58.
			lblRb.Left = 0;
			lblTag.Left = lblRb.Left + lblRb.Width;
			lblName.Left = lblTag.Left + lblTag.Width;
			lblCurrency.Left = PrintWidth - lblCurrency.Width;
			lblTax.Left = lblCurrency.Left - lblTax.Width;
			lblAmount.Left = lblTax.Left - lblAmount.Width;
			lblPrice.Left = lblAmount.Left - lblPrice.Width;
			lblDiscount.Left = lblPrice.Left - lblDiscount.Width;
			lblPriceBeforeDiscount.Left = lblDiscount.Left - lblPriceBeforeDiscount.Width;
			lblQuantity.Left = lblPriceBeforeDiscount.Left - lblQuantity.Width;
			lblUnit.Left = lblQuantity.Left - lblUnit.Width;

			// The name column takes whatever space is left between its left edge and the unit
			// column.
			lblName.Width = lblUnit.Left - lblName.Left;

			// Value boxes take the same left edges as their captions.
			txtRb.Left = lblRb.Left;
			txtTag.Left = lblTag.Left;
			txtName.Left = lblName.Left;
			txtUnit.Left = lblUnit.Left;
			txtQuantity.Left = lblQuantity.Left;
			txtPriceBeforeDiscount.Left = lblPriceBeforeDiscount.Left;
			txtDiscount.Left = lblDiscount.Left;
			txtPrice.Left = lblPrice.Left;
			txtAmount.Left = lblAmount.Left;
			txtTax.Left = lblTax.Left;
			txtCurrency.Left = lblCurrency.Left;

			//Initiali width
			txtName.Width = lblName.Width;

			#endregion

			#region Add currency

			// A second row of "Z" boxes under the main values mirrors their visibility, position
			// and width; in the designer their data fields multiply the values by FaktorZ.
			if (Settings.Get("IsShowAddCurrencyForItems", SettingType.Variable).ToBool(false))
			{
				txtQuantityZ.Visible = txtQuantity.Visible;
				txtPriceBeforeDiscountZ.Visible = txtPriceBeforeDiscount.Visible;
				txtDiscountZ.Visible = txtDiscount.Visible;
				txtPriceZ.Visible = txtPrice.Visible;
				txtAmountZ.Visible = txtAmount.Visible;
				txtTaxZ.Visible = txtTax.Visible;
				txtCurrencyZ.Visible = txtCurrency.Visible;

				txtQuantityZ.Left = txtQuantity.Left;
				txtPriceBeforeDiscountZ.Left = txtPriceBeforeDiscount.Left;
				txtDiscountZ.Left = txtDiscount.Left;
				txtPriceZ.Left = txtPrice.Left;
				txtAmountZ.Left = txtAmount.Left;
				txtTaxZ.Left = txtTax.Left;
				txtCurrencyZ.Left = txtCurrency.Left;

				txtQuantityZ.Width = txtQuantity.Width;
				txtPriceBeforeDiscountZ.Width = txtPriceBeforeDiscount.Width;
				txtDiscountZ.Width = txtDiscount.Width;
				txtPriceZ.Width = txtPrice.Width;
				txtAmountZ.Width = txtAmount.Width;
				txtTaxZ.Width = txtTax.Width;
				txtCurrencyZ.Width = txtCurrency.Width;

				// Each Z box starts right under its partner, one text height lower.
				txtQuantityZ.Top = txtQuantity.Top + txtQuantity.Height;
				txtPriceBeforeDiscountZ.Top = txtPriceBeforeDiscount.Top + txtPriceBeforeDiscount.Height;
				txtDiscountZ.Top = txtDiscount.Top + txtDiscount.Height;
				txtPriceZ.Top = txtPrice.Top + txtPrice.Height;
				txtAmountZ.Top = txtAmount.Top + txtAmount.Height;
				txtTaxZ.Top = txtTax.Top + txtTax.Height;
				txtCurrencyZ.Top = txtCurrency.Top + txtCurrency.Height;
			}
			else
			{
				// When disabled, the Z boxes and the vertical line are removed from the detail
				// section so they add no height; SetItemControls only touches the Z boxes under
				// the same setting.
				detail.Controls.Remove(txtQuantityZ);
				detail.Controls.Remove(txtPriceBeforeDiscountZ);
				detail.Controls.Remove(txtDiscountZ);
				detail.Controls.Remove(txtPriceZ);
				detail.Controls.Remove(txtAmountZ);
				detail.Controls.Remove(txtTaxZ);
				detail.Controls.Remove(txtCurrencyZ);
				detail.Controls.Remove(lineNameVertical);
			}

            // Item description
			lineItemDescription.Top = (Settings.Get("IsShowAddCurrencyForItems", SettingType.Variable).ToBool(false) ? txtQuantityZ.Top : txtName.Top) + txtName.Height + obdaDor.Utils.Utils.MmToInches(1);
			// The description line sits 1 mm below the lowest value row, which is the Z row when
			// extra currency is shown and the name row otherwise; the description text starts
			// right under it.
			txtDescription.Top = lineItemDescription.Top + lineItemDescription.Height;
			txtDescription.Left = txtName.Left;
			// The description spans from the name column to the right edge of the tax column, or
			// gets zero width when descriptions are off.
			txtDescription.Width = (_showItemDescription ? txtTax.Left + txtTax.Width - txtName.Left : 0);
			// The description line is transparent, so it only reserves vertical space.
			lineItemDescription.LineStyle = LineStyle.Transparent;

			// The item separator goes 1 mm below the description when descriptions are shown,
			// otherwise 1 mm below the lowest value row.
			lineItem.Top = _showItemDescription ? txtDescription.Top + txtDescription.Height + obdaDor.Utils.Utils.MmToInches(1) : (Settings.Get("IsShowAddCurrencyForItems", SettingType.Variable).ToBool(false) ? txtQuantityZ.Top : txtName.Top) + txtName.Height + obdaDor.Utils.Utils.MmToInches(1);

			#region Other

			// Both group lines are stretched to the current printable width, which changes with
			// page settings.
			lineGroupBottom.Width = PrintWidth;
			lineGroupFooterDok.Width = PrintWidth;
			#endregion

            #endregion

			#region Format

			// "#,##0.00" gives thousands grouping and two decimals, for example 1234.5 prints as
			// 1,234.50 with the culture's separators; quantity uses the same format.
			txtQuantity.OutputFormat = "#,##0.00";
			txtPriceBeforeDiscount.OutputFormat = "#,##0.00";
			txtDiscount.OutputFormat = "#,##0.00";
			txtPrice.OutputFormat = "#,##0.00";
			txtAmount.OutputFormat = "#,##0.00";
			txtTax.OutputFormat = "#,##0.00";

			txtQuantityZ.OutputFormat = "#,##0.00";
			txtPriceBeforeDiscountZ.OutputFormat = "#,##0.00";
			txtDiscountZ.OutputFormat = "#,##0.00";
			txtPriceZ.OutputFormat = "#,##0.00";
			txtAmountZ.OutputFormat = "#,##0.00";
			txtTaxZ.OutputFormat = "#,##0.00";

			#endregion

			#region Signatures
			// Each signature block, text and line together, is hidden unless its setting is true.
			if (!Settings.Get("ShowLeftSignature", SettingType.Variable).ToBool(false))
			{
				txtLeftSignature.Visible = false;
				lineLeftSignature.Visible = false;
			}

			if (!Settings.Get("ShowRightSignature", SettingType.Variable).ToBool(false))
			{
				txtRightSignature.Visible = false;
				lineRightSignature.Visible = false;
			}

			#endregion

			// The detail height ends at the separator line, so each row is exactly as tall as the
			// layout above.
			detail.Height = lineItem.Top + lineItem.Height;
		}

		/// <summary>
		/// Set controls position on group header
		/// </summary>
		/// <param name="pTop">Top</param>
		private void SetHeaderControls(float pTop = -1.0f)
		{
			#region MaxWidth repair

			// When the invoice has no positive DiscountAmount, the discount and price captions are
			// passed to SetControlsWidth with false and width 0; the same happens to tax when the
			// recapitulation is without tax, and to discount when item discounts are off.
			if (GetField<double>("DiscountAmount") <= 0)
				SetControlsWidth(false, 0, lblDiscount, lblPrice);
			if (Settings.Get("RecapitulationWithoutTax", SettingType.Variable).ToBool(false))
				SetControlsWidth(false, 0, lblTax);
			if (!Settings.Get("ShowItemDiscount", SettingType.Variable).ToBool(false))
				SetControlsWidth(false, 0, lblDiscount);

			#endregion

			#region Horizontal repair

			// Only the right-side columns are restacked after the widths change; Rb, Tag and the
			// name's left edge keep the positions set by InitLayout, and the name width absorbs
			// the difference.
			lblCurrency.Left = PrintWidth - lblCurrency.Width;
			lblTax.Left = lblCurrency.Left - lblTax.Width;
			lblAmount.Left = lblTax.Left - lblAmount.Width;
			lblPrice.Left = lblAmount.Left - lblPrice.Width;
			lblDiscount.Left = lblPrice.Left - lblDiscount.Width;
			lblPriceBeforeDiscount.Left = lblDiscount.Left - lblPriceBeforeDiscount.Width;
			lblQuantity.Left = lblPriceBeforeDiscount.Left - lblQuantity.Width;
			lblUnit.Left = lblQuantity.Left - lblUnit.Width;

			lblName.Width = lblUnit.Left - lblName.Left;

            #endregion

			// The default -1 leaves vertical positions alone; repeated headers pass a top so the
			// captions, background shape and bottom line move up together.
			if (pTop >= 0)
			{
				shapeItemHeader.Top = pTop;
				lblRb.Top = pTop;
				lblTag.Top = pTop;
				lblTax.Top = pTop;
				lblAmount.Top = pTop;
				lblPrice.Top = pTop;
				lblDiscount.Top = pTop;
				lblPriceBeforeDiscount.Top = pTop;
				lblQuantity.Top = pTop;
				lblUnit.Top = pTop;
				lblName.Top = pTop;
				lblCurrency.Top = pTop;
				lineGroupBottom.Top = pTop + lblRb.Height;
			}
		}

		/// <summary>
		/// Set item controls visibility/width/height/position
		/// </summary>
		private void SetItemControls()
		{
			// Value boxes follow their caption's visibility before the per-row rules below
			// override it.
			txtTax.Visible = lblTax.Visible;
			txtAmount.Visible = lblAmount.Visible;
			txtPrice.Visible = lblPrice.Visible;
			txtDiscount.Visible = lblDiscount.Visible;
			txtPriceBeforeDiscount.Visible = lblPriceBeforeDiscount.Visible;
			txtQuantity.Visible = lblQuantity.Visible;
			txtUnit.Visible = lblUnit.Visible;
			txtTag.Visible = lblTag.Visible;
			txtCurrency.Visible = lblCurrency.Visible;

			// A row with an empty Unit is printed as a bold heading across the width: numbering
			// restarts, the number and tag are hidden, and every value column is hidden.
			if (obdaDor.Utils.Utils.IsEmpty(GetField<string>("Unit")))
			{
				_itemRb = 0;
				txtRb.Visible = false;
				txtTag.Visible = false;
				txtName.Width = PrintWidth - txtRb.Width;

				txtTax.Visible = false;
				txtAmount.Visible = false;
				txtPrice.Visible = false;
				txtDiscount.Visible = false;
				txtPriceBeforeDiscount.Visible = false;
				txtQuantity.Visible = false;
				txtUnit.Visible = false;
				txtCurrency.Visible = false;
				// A new Font is assigned on every row because the same controls are reused for all
				// rows and would otherwise keep the previous row's style.
				txtName.Font = new Font(txtName.Font, FontStyle.Bold);
			}
			else
			{
				// These restore positions, width and regular font after a heading row, since the
				// controls are shared between rows.
				txtRb.Visible = true;
				txtCurrency.Left = lblCurrency.Left;
				txtTax.Left = lblTax.Left;
				txtAmount.Left = lblAmount.Left;
				txtPrice.Left = lblPrice.Left;
				txtDiscount.Left = lblDiscount.Left;
				txtPriceBeforeDiscount.Left = lblPriceBeforeDiscount.Left;
				txtQuantity.Left = lblQuantity.Left;
				txtUnit.Left = lblUnit.Left;
				txtTag.Left = lblTag.Left;
				txtName.Width = lblName.Width;
				txtName.Font = new Font(txtName.Font, FontStyle.Regular);
			}

			#region Currency

			// The Z boxes copy visibility and left edges only after the main boxes are settled for
			// this row.
			if (Settings.Get("IsShowAddCurrencyForItems", SettingType.Variable).ToBool(false))
			{
				txtQuantityZ.Visible = txtQuantity.Visible;
				txtPriceBeforeDiscountZ.Visible = txtPriceBeforeDiscount.Visible;
				txtDiscountZ.Visible = txtDiscount.Visible;
				txtPriceZ.Visible = txtPrice.Visible;
				txtAmountZ.Visible = txtAmount.Visible;
				txtTaxZ.Visible = txtTax.Visible;
				txtCurrencyZ.Visible = txtCurrency.Visible;

				txtQuantityZ.Left = txtQuantity.Left;
				txtPriceBeforeDiscountZ.Left = txtPriceBeforeDiscount.Left;
				txtDiscountZ.Left = txtDiscount.Left;
				txtPriceZ.Left = txtPrice.Left;
				txtAmountZ.Left = txtAmount.Left;
				txtTaxZ.Left = txtTax.Left;
				txtCurrencyZ.Left = txtCurrency.Left;
			}
			#endregion
		}

		/// <summary>
		/// Page orientation changed
		/// </summary>
		/// <param name="pPageOrientation"></param>
		public override void PageOrientationChanged(PageOrientation pPageOrientation)
		{
			// Only a switch to landscape reruns the column layout; switching back to portrait does
			// not here.
			if (pPageOrientation == PageOrientation.Landscape)
				InitLayout();
		}

		/// <summary>
		/// Page settings changed
		/// </summary>
		/// <param name="pPageSettings"></param>
		public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
		{
			// Any page settings change reruns the full column layout against the new PrintWidth.
			InitLayout();
		}

		/// <summary>
		/// Parse general data
		/// </summary>
		/// <param name="pGeneralData">General data string "$_$ means delimiter between key#_#value records. #_# means delimiter between key and value."</param>
		private Dictionary<string, string> ParseGeneralData(string pGeneralData)
		{
			// Check general data
			if (pGeneralData.IsEmpty())
				return new Dictionary<string, string>(); // Return empty dictionary

			// The input has "$_$" between records and "#_#" between key and value, for example
			// "Code#_#12$_$Operater#_#Ana" gives Code=12 and Operater=Ana.
			var generalData = new Dictionary<string, string>();
			string[] val = null;
			foreach (var item in pGeneralData.Split(new string[] { "$_$" }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Empty parts are dropped, so a record like "Code#_#" yields one part and is
				// skipped, as is any record with more than one "#_#".
				val = item.Split(new string[] { "#_#" }, StringSplitOptions.RemoveEmptyEntries);
				if ((val != null) && (val.Length == 2))
				{
					// Dictionary.Add throws on a repeated key, so the string is expected to carry
					// each key once.
					generalData.Add(val[0], val[1]);
				}
			}
			return generalData;
		}

		/// <summary>
		/// Return general data value
		/// </summary>
		/// <param name="pKey"></param>
		/// <returns></returns>
		private string GetGeneralDataValue(string pKey)
		{
			// Returns an empty string for a missing dictionary, an empty dictionary or an absent
			// key, so callers can concatenate the result directly.
			if (_generalData == null || _generalData.IsEmpty() || !_generalData.ContainsKey(pKey))
				return "";
			return _generalData[pKey].ToStr("");
		}

		/// <summary>
		/// Set document creator
		/// </summary>
		private void SetDocumentCreator()
		{
			// The setting is lowercased, so the comparisons below ignore case.
			string value = Settings.Get("DocumentCreator", SettingType.Variable).ToStr("").ToLower();
			// "none" or an empty value hides the creator text, the blank signature text and its
			// line.
			if (value.IsEmpty() || value.Equals("none"))
			{
				txtDocumentCreator.Visible = false;
				txtDocumentCreatorBlank.Visible = false;
				lineDocumentCreator.Visible = false;
				return;
			}

			// "blank" shows only a signature caption with a line to sign on.
			if (value.Equals("blank"))
			{
				txtDocumentCreator.Visible = false;
				txtDocumentCreatorBlank.Visible = true;
				lineDocumentCreator.Visible = true;
				return;
			}

			// "blankex" shows the blank signature only when IsNotTransactionAndReverse is set,
			// otherwise hides everything.
			if (value.Equals("blankex"))
			{
				if (Settings.Get("IsNotTransactionAndReverse", SettingType.Variable).ToBool(false))
				{
					txtDocumentCreator.Visible = false;
					txtDocumentCreatorBlank.Visible = true;
					lineDocumentCreator.Visible = true;
				}
				else
				{
					txtDocumentCreator.Visible = false;
					txtDocumentCreatorBlank.Visible = false;
					lineDocumentCreator.Visible = false;
				}
				return;
			}

			// Any remaining value shows the creator text without a line; a value other than the
			// three below shows the text unchanged.
			txtDocumentCreator.Visible = true;
			txtDocumentCreatorBlank.Visible = false;
			lineDocumentCreator.Visible = false;

			// The $NEW_LINE$ placeholder in the caption becomes a real line break before the name
			// is appended: the Operater general-data value, the UserEdited field or the
			// UserCreated field.
			if (value.Equals("responsibleperson"))
				txtDocumentCreator.Text = txtDocumentCreator.Text.Replace("$NEW_LINE$", Environment.NewLine) + GetGeneralDataValue("Operater");
			else if (value.Equals("lasteditor"))
				txtDocumentCreator.Text = txtDocumentCreator.Text.Replace("$NEW_LINE$", Environment.NewLine) + GetField<string>("UserEdited");
			else if (value.Equals("creator"))
				txtDocumentCreator.Text = txtDocumentCreator.Text.Replace("$NEW_LINE$", Environment.NewLine) + GetField<string>("UserCreated");
		}

		/// <summary>
		/// Init layout by NoteUpper, NoteLower
		/// </summary>
		private void SetInitLayout()
		{
			#region Header

			// The header is stacked top to bottom. Customer and general data start at 2 mm, and
			// the second general-data block follows the first with a 2 mm gap only when the first
			// is shown.
			subRptCustomer.Top = obdaDor.Utils.Utils.MmToInches(2);
			subRptGeneralData.Top = obdaDor.Utils.Utils.MmToInches(2);
			if (_showGeneralData2)
				subRptGeneralData2.Top = subRptGeneralData.Top + subRptGeneralData.Height + (_showGeneralData ? obdaDor.Utils.Utils.MmToInches(2) : 0);
			// The heading sits 10 mm (about 0.394 in) below the lowest general-data block; the
			// upper note gets another 10 mm gap only when NoteUpper is non-empty.
			lblHeading.Top = (_showGeneralData2 ? subRptGeneralData2.Top + subRptGeneralData2.Height : subRptGeneralData.Top + subRptGeneralData.Height) + obdaDor.Utils.Utils.MmToInches(10);
			txtUpperNote.Top = lblHeading.Top + lblHeading.Height + (Settings.Get("NoteUpper", SettingType.Variable).ToStr("").IsEmpty() ? 0 : obdaDor.Utils.Utils.MmToInches(10));
			// All item captions, the background shape and the bottom line share the row 5 mm below
			// the upper note.
			lblRb.Top = txtUpperNote.Top + txtUpperNote.Height + obdaDor.Utils.Utils.MmToInches(5);
			lblTag.Top = lblRb.Top;
			lblName.Top = lblRb.Top;
			lblUnit.Top = lblRb.Top;
			lblQuantity.Top = lblRb.Top;
			lblPriceBeforeDiscount.Top = lblRb.Top;
			lblDiscount.Top = lblRb.Top;
			lblPrice.Top = lblRb.Top;
			lblAmount.Top = lblRb.Top;
			lblTax.Top = lblRb.Top;
			lblCurrency.Top = lblRb.Top;
			shapeItemHeader.Top = lblRb.Top;
			lineGroupBottom.Top = lblRb.Top + lblRb.Height;

			#endregion

			#region Document recapitulation

			// With the item currency column shown, the recapitulation is pushed to the right edge.
			if (_showItemCurrency)
			{
				subRptRecapitulation.Left = PrintWidth - subRptRecapitulation.Width;
			}
			// The footer subreports start at fixed tops of 0.5, 8, 11 and 14 mm with small
			// heights.
			subRptRecapitulation.Top = obdaDor.Utils.Utils.MmToInches(0.5f);
			subRptRecapitulation.Height = obdaDor.Utils.Utils.MmToInches(10);

			subRptTaxRecapitulation.Top = obdaDor.Utils.Utils.MmToInches(8);
			subRptTaxRecapitulation.Height = obdaDor.Utils.Utils.MmToInches(1);

			subRptRateWeightRecapitulation.Top = obdaDor.Utils.Utils.MmToInches(11);
			subRptRateWeightRecapitulation.Height = obdaDor.Utils.Utils.MmToInches(1);

			subRptPaymentRecapitulation.Top = obdaDor.Utils.Utils.MmToInches(14);
			subRptPaymentRecapitulation.Height = obdaDor.Utils.Utils.MmToInches(1);

			// The third general-data block sits 5 mm below the recapitulation when that is
			// visible, otherwise 5 mm from the footer top.
			subRptGeneralData3.Top = (subRptRecapitulation.Visible ? subRptRecapitulation.Top + subRptRecapitulation.Height +
				obdaDor.Utils.Utils.MmToInches(5) : obdaDor.Utils.Utils.MmToInches(5));
			subRptGeneralData3.Height = obdaDor.Utils.Utils.MmToInches(1);

			// The advance recapitulation follows the third general-data block with a 5 mm gap when
			// that block is visible, otherwise 1 mm.
			subRptAdvanceRecapitulation.Top = (subRptGeneralData3.Visible ? subRptGeneralData3.Top + subRptGeneralData3.Height + obdaDor.Utils.Utils.MmToInches(5)
				: subRptGeneralData3.Top + subRptGeneralData3.Height + obdaDor.Utils.Utils.MmToInches(1));
			subRptAdvanceRecapitulation.Height = obdaDor.Utils.Utils.MmToInches(1);

			#endregion

			#region Footer

			// The page break follows the advance recapitulation, with a 5 mm gap only when the
			// recapitulation is visible; the lower note starts 1 mm below the break.
			pageBreakLowerNote.Top = subRptAdvanceRecapitulation.Top + subRptAdvanceRecapitulation.Height +
				(subRptAdvanceRecapitulation.Visible ? obdaDor.Utils.Utils.MmToInches(5) : 0);
			txtLowerNote.Top = pageBreakLowerNote.Top + pageBreakLowerNote.Height + obdaDor.Utils.Utils.MmToInches(1);
			txtLowerNote.Height = obdaDor.Utils.Utils.MmToInches(1);

			// The break before the lower note is enabled directly from IsLowerNoteOnNewPage.
			pageBreakLowerNote.Enabled = Settings.Get("IsLowerNoteOnNewPage", SettingType.Variable).ToBool(false);

			#region QRCode

			if (Settings.Get("ShowQRCode", SettingType.Variable).ToBool(false))
			{
				imgQRCode.Top = txtLowerNote.Top + txtLowerNote.Height + obdaDor.Utils.Utils.MmToInches(1);
				imgQRCode.SizeMode = SizeModes.Stretch;
				// Half the printable width minus 15 mm, with a 30 mm width, centres the QR image
				// horizontally.
				imgQRCode.Left = PrintWidth / 2 - obdaDor.Utils.Utils.MmToInches(15);
				imgQRCode.Width = obdaDor.Utils.Utils.MmToInches(30);
				imgQRCode.Height = obdaDor.Utils.Utils.MmToInches(30);

				imgQRCode.Visible = true;
				// The signature row goes 1 mm below the QR image, or 15 mm below the lower note
				// when there is no QR code.
				lineLeftSignature.Top = imgQRCode.Top + imgQRCode.Height + obdaDor.Utils.Utils.MmToInches(1);
			}
			else
			{
				imgQRCode.Visible = false;
				lineLeftSignature.Top = txtLowerNote.Top + txtLowerNote.Height + obdaDor.Utils.Utils.MmToInches(15);
			}

			#endregion

			// Every signature and creator element is aligned to the left signature line, with
			// texts 1 mm below it.
			lineRightSignature.Top = lineLeftSignature.Top;
			lineDocumentCreator.Top = lineLeftSignature.Top;
			txtLeftSignature.Top = lineLeftSignature.Top + obdaDor.Utils.Utils.MmToInches(1);
			txtRightSignature.Top = txtLeftSignature.Top;
			txtDocumentCreatorBlank.Top = txtRightSignature.Top;
			txtDocumentCreator.Top = txtDocumentCreatorBlank.Top;
			lblMP.Top = txtLeftSignature.Top;

			#endregion

			// Both sections are resized to fit the repositioned controls.
			groupHeaderDokument.SizeToFit();
			groupFooterDokument.SizeToFit();
		}

		/// <summary>
		/// Report start
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RptReportStart(object sender, EventArgs e)
		{
			// Util is assigned first because RptPageHeaderFormat calls into it.
			Util = ReportUtil.ReportStart(this, "RptInvoice", Settings);
			_generalData = ParseGeneralData(Settings.Get("GeneralData", SettingType.Variable).ToStr(""));

			// Field values here come from the data source at report start. Tax and advance
			// recapitulations also need a positive count in their count fields, not just the
			// setting.
			_showTaxRecapitulation = Settings.Get("ShowTaxRecapitulation", SettingType.Variable).ToBool(false) && Fields["TaxRecapCount"].Value.ToInt(-1, true) > 0;
			_showRateWeightRecapitulation = Settings.Get("ShowRateAndWeights", SettingType.Variable).ToBool(false);
			_showPaymentRecapitulation = Settings.Get("ShowPaymentRecapitulation", SettingType.Variable).ToBool(false);
			_showAdvanceRecapitulation = Settings.Get("ShowAdvanceRecapitulation", SettingType.Variable).ToBool(false) && Fields["AdvanceCount"].Value.ToInt(-1, true) > 0;
			_showItemsDiscounts = Fields["DiscountAmount"].Value.ToDbl(-1) != 0;
			_showDiscounts = Fields["DiscountRecapCount"].Value.ToInt(-1, true) > 0;
			// Each general-data block is shown when its format setting is non-empty, and that
			// format string is handed to its subreport.
			_showGeneralData = !Settings.Get("GeneralDataFormat", SettingType.Variable).ToStr("").IsEmpty();
			_showGeneralData2 = !Settings.Get("GeneralData2Format", SettingType.Variable).ToStr("").IsEmpty();
			_showGeneralData3 = !Settings.Get("GeneralData3Format", SettingType.Variable).ToStr("").IsEmpty();
			_itemNameFormat = Settings.Get("ItemNameFormat", SettingType.Variable).ToStr("");
			_showRecapitulation = Settings.Get("ShowRecapitulation", SettingType.Variable).ToBool(false);
			_showCustomerInfo = Settings.Get("ShowCustomerInfo", SettingType.Variable).ToBool(false);

			// Subreport visibility is set from the flags before layout, since SetInitLayout reads
			// the Visible of recapitulation, general data 3 and advance recapitulation.
			subRptTaxRecapitulation.Visible = _showTaxRecapitulation;
			subRptRateWeightRecapitulation.Visible = _showRateWeightRecapitulation;
			subRptPaymentRecapitulation.Visible = _showPaymentRecapitulation;
			subRptAdvanceRecapitulation.Visible = _showAdvanceRecapitulation;
			subRptRecapitulation.Visible = _showRecapitulation;
			subRptGeneralData3.Visible = _showGeneralData3;

			if (_showCustomerInfo)
				_subRptCustomer = new SubRptCustomer(Settings);
			if (_showGeneralData)
				_subRptGeneralData = new SubRptGeneralData(Settings, _generalData, Settings.Get("GeneralDataFormat", SettingType.Variable).ToStr(""));
			if (_showGeneralData2)
				_subRptGeneralData2 = new SubRptGeneralData(Settings, _generalData, Settings.Get("GeneralData2Format", SettingType.Variable).ToStr(""));
			if (_showGeneralData3)
				_subRptGeneralData3 = new SubRptGeneralData(Settings, _generalData, Settings.Get("GeneralData3Format", SettingType.Variable).ToStr(""));
			if (_showRecapitulation)
				_subRptRecapitulation = new SubRptRecapitulation(Settings, _showItemsDiscounts, _showDiscounts,
					!Settings.Get("RecapitulationWithoutTax", SettingType.Variable).ToBool(false),
					!(Fields["Advance"].Value.ToDbl(-1) == 0),
					!Fields["ParalelCurrency"].Value.ToStr("").IsEmpty(), GetField<int>("DiscountRecapCount"),
					Settings.Get("AdvanceRecap", SettingType.Variable).ToBool(false),
					Settings.Get("IsShowExchangeRate", SettingType.Variable).ToBool(false),
					Settings.Get("ExchangeRateFixText", SettingType.Variable).ToStr(""),
					Settings.Get("IsShowFinAmountAdvanceFix", SettingType.Variable).ToBool(false));
			if (_showTaxRecapitulation)
				_subRptTaxRecapitulation = new SubRptTaxRecapitulation(Settings);
			// The view setting is checked for substrings, so "CaptionFooter" passes true, false,
			// true for caption, header and footer.
			if (_showRateWeightRecapitulation)
				_subRptRateWeightRecapitulation = new SubRptRateWeightRecapitulation(Settings,
					Settings.Get("ShowRateWeightRecapitulation", SettingType.Variable).ToStr("").Contains("Caption"),
					Settings.Get("ShowRateWeightRecapitulation", SettingType.Variable).ToStr("").Contains("Header"),
					Settings.Get("ShowRateWeightRecapitulation", SettingType.Variable).ToStr("").Contains("Footer"));
			if (_showPaymentRecapitulation)
				_subRptPaymentRecapitulation = new SubRptPaymentRecapitulation(Settings,
					Settings.Get("PaymentRecapitulationViewType", SettingType.Variable).ToStr("").Contains("Caption"),
					Settings.Get("PaymentRecapitulationViewType", SettingType.Variable).ToStr("").Contains("Header"),
					Settings.Get("PaymentRecapitulationViewType", SettingType.Variable).ToStr("").Contains("Footer"),
					Settings.Get("IsShowPaymentNote", SettingType.Variable).ToBool(false));
			if (_showAdvanceRecapitulation)
				_subRptAdvanceRecapitulation = new SubRptAdvanceRecapitulation(Settings);

			// Each subreport is started under its own layout name; all three general-data blocks
			// share one name.
			if (_showCustomerInfo)
				ReportUtil.ReportStart(_subRptCustomer, "RptInvoice_SubRptCustomer", Settings, true);
			if (_showGeneralData)
				ReportUtil.ReportStart(_subRptGeneralData, "RptInvoice_SubRptGeneralData", Settings, true);
			if (_showGeneralData2)
				ReportUtil.ReportStart(_subRptGeneralData2, "RptInvoice_SubRptGeneralData", Settings, true);
			if (_showGeneralData3)
				ReportUtil.ReportStart(_subRptGeneralData3, "RptInvoice_SubRptGeneralData", Settings, true);
			if (_showRecapitulation)
				ReportUtil.ReportStart(_subRptRecapitulation, "RptInvoice_SubRptRecapitulation", Settings, true);
			if (_showTaxRecapitulation)
				ReportUtil.ReportStart(_subRptTaxRecapitulation, "RptInvoice_SubRptTaxRecapitulation", Settings, true);
			if (_showRateWeightRecapitulation)
				ReportUtil.ReportStart(_subRptRateWeightRecapitulation, "RptInvoice_SubRptRateWeightRecapitulation", Settings, true);
			if (_showPaymentRecapitulation)
				ReportUtil.ReportStart(_subRptPaymentRecapitulation, "RptInvoice_SubRptPaymentRecapitulation", Settings, true);
			if (_showAdvanceRecapitulation)
				ReportUtil.ReportStart(_subRptAdvanceRecapitulation, "RptInvoice_SubRptAdvanceRecapitulation", Settings, true);

			// Stored for DetailFormat to recognise the last row.
			_numRecords = GetDataSourceRowCount();

			string noteUpper = Settings.Get("NoteUpper", SettingType.Variable).ToStr("");
			string noteLower = Settings.Get("NoteLower", SettingType.Variable).ToStr("");
			// A note containing both "rtf1" and "{" is loaded as RTF, otherwise as plain text.
			if (noteUpper.Contains(@"rtf1") && noteUpper.Contains(@"{"))
			{
				txtUpperNote.RTF = noteUpper;
			}
			else
			{
				txtUpperNote.Text = noteUpper;
			}
			if (noteLower.Contains(@"rtf1") && noteLower.Contains(@"{"))
			{
				txtLowerNote.RTF = noteLower;
			}
			else
			{
				txtLowerNote.Text = noteLower;
			}

			pageBreakLowerNote.Enabled = pageBreakLowerNote.Enabled && !noteLower.IsEmpty();

			// The vertical layout runs last, because it depends on the note contents and subreport
			// visibility set above.
			SetInitLayout();
		}

		/// <summary>
		/// Group header invoice format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GroupHeaderDokumentFormat(object sender, EventArgs e)
		{
			// Only the first header formatting builds the full header; later ones, such as repeats
			// on following pages, take the collapsed branch.
			if (_groupHeaderCounter <= 0)
			{
				#region Temporary 06.05.2014
				// IsAdvance takes precedence; otherwise InvoiceHeadingType 1 or 2 picks the
				// alternative caption, and any other value keeps the default heading.
				string heading = lblHeadingText.Text;
				if (Settings.Get("IsAdvance", SettingType.Variable).ToBool(false))
					heading = lblAdvanceHeadingText.Text;
				else
				{
					if (Settings.Get("InvoiceHeadingType", SettingType.Variable).ToInt(-1, true) == 1)
						heading = lblOtpHeadingText.Text;
					else if (Settings.Get("InvoiceHeadingType", SettingType.Variable).ToInt(-1, true) == 2)
						heading = lblR1HeadingText.Text;
				}
				#endregion

				// The heading is the chosen caption plus the Code general-data value, for example
				// a caption followed by " 12".
				lblHeading.Text = heading + " " + GetGeneralDataValue("Code");

				#region Subreport data source

				if (_showCustomerInfo)
				{
					// Each subreport gets a data source filtered to this invoice; the customer
					// filter compares ID with IDPartner unquoted, the general-data filters compare
					// it with the quoted invoice ID.
					_subRptCustomer.DataSource = Settings.GetDataSource("DataSourceCustomer", "ID = " + Fields["IDPartner"].Value.ToStr(""), "");
					subRptCustomer.Report = _subRptCustomer;
					_subRptCustomer.PrintWidthChanged(subRptCustomer.Width);
				}

				if (_showGeneralData)
				{
					_subRptGeneralData.DataSource = Settings.GetDataSource("DataSourceGeneralData", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
					subRptGeneralData.Report = _subRptGeneralData;
					_subRptGeneralData.PrintWidthChanged(subRptGeneralData.Width);
				}
				if (_showGeneralData2)
				{
					_subRptGeneralData2.DataSource = Settings.GetDataSource("DataSourceGeneralData", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
					subRptGeneralData2.Report = _subRptGeneralData2;
					_subRptGeneralData2.PrintWidthChanged(subRptGeneralData2.Width);
				}

				#endregion

				// Called without a top, so only widths and horizontal positions are adjusted.
				SetHeaderControls();
			}
			else
			{
				// Repeated headers hide the customer block, general-data blocks and upper note and
				// collapse them to zero height.
				subRptCustomer.Visible = false;
				subRptGeneralData.Visible = false;
				subRptGeneralData2.Visible = false;
				txtUpperNote.Visible = false;
				lblHeading.Top = obdaDor.Utils.Utils.MmToInches(4);
				subRptCustomer.Top = 0;
				subRptGeneralData.Top = 0;
				subRptGeneralData2.Top = 0;
				subRptCustomer.Height = 0;
				subRptGeneralData.Height = 0;
				subRptGeneralData2.Height = 0;
				txtUpperNote.Height = 0;
				txtUpperNote.Top = 0;
				// The captions are placed 7 mm below the heading, which now sits at 4 mm, and the
				// section is shrunk to fit.
				SetHeaderControls(lblHeading.Top + lblHeading.Height + obdaDor.Utils.Utils.MmToInches(7));
				groupHeaderDokument.SizeToFit();
			}

			// The counter is never reset, so only the very first header of the whole run is the
			// full one.
			_groupHeaderCounter++;
		}

		/// <summary>
		/// Group footer invoice format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GroupFooterDokumentFormat(object sender, EventArgs e)
		{
			// General data 3
			if (_showGeneralData3)
			{
				// Footer subreports are rebound here from data sources filtered by the current
				// invoice ID.
				_subRptGeneralData3.DataSource = Settings.GetDataSource("DataSourceGeneralData", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptGeneralData3.Report = _subRptGeneralData3;
				_subRptGeneralData3.PrintWidthChanged(subRptGeneralData3.Width);
			}

			// Recapitulation
			if (_showRecapitulation)
			{
				_subRptRecapitulation.DataSource = Settings.GetDataSource("DataSourceRecapitulation", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptRecapitulation.Report = _subRptRecapitulation;
				_subRptRecapitulation.PrintWidthChanged(subRptRecapitulation.Width);
			}
			if (_showTaxRecapitulation)
			{
				_subRptTaxRecapitulation.DataSource = Settings.GetDataSource("DataSourceTaxRecapitulation", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptTaxRecapitulation.Report = _subRptTaxRecapitulation;
				_subRptTaxRecapitulation.PrintWidthChanged(subRptTaxRecapitulation.Width);
			}
			if (_showRateWeightRecapitulation)
			{
				_subRptRateWeightRecapitulation.DataSource = Settings.GetDataSource("DataSourceRateWeightRecapitulation", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptRateWeightRecapitulation.Report = _subRptRateWeightRecapitulation;
				_subRptRateWeightRecapitulation.PrintWidthChanged(subRptRateWeightRecapitulation.Width);
				// An empty DataTable hides the subreport; a source of another type leaves it
				// visible.
				DataTable dt = _subRptRateWeightRecapitulation.DataSource as DataTable;
				if (dt != null && dt.IsEmpty())
				{
					subRptRateWeightRecapitulation.Visible = false;
				}
			}
			if (_showPaymentRecapitulation)
			{
				_subRptPaymentRecapitulation.DataSource = Settings.GetDataSource("DataSourcePaymentRecapitulation", "ID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptPaymentRecapitulation.Report = _subRptPaymentRecapitulation;
				_subRptPaymentRecapitulation.PrintWidthChanged(subRptPaymentRecapitulation.Width);
				DataTable dt = _subRptPaymentRecapitulation.DataSource as DataTable;
				if (dt != null && dt.IsEmpty())
				{
					subRptPaymentRecapitulation.Visible = false;
				}
			}
			if (_showAdvanceRecapitulation)
			{
				// The advance recapitulation filters on InvoiceID instead of ID.
				_subRptAdvanceRecapitulation.DataSource = Settings.GetDataSource("DataSourceAdvanceRecapitulation", "InvoiceID = '" + Fields["ID"].Value.ToStr("") + "'", "");
				subRptAdvanceRecapitulation.Report = _subRptAdvanceRecapitulation;
				_subRptAdvanceRecapitulation.PrintWidthChanged(subRptAdvanceRecapitulation.Width);
			}

			lblMP.Visible = Settings.Get("ShowMP", SettingType.Variable).ToBool(false);
			
			// The QR image is loaded from the file path stored under the QRCode general-data key.
			if (Settings.Get("ShowQRCode", SettingType.Variable).ToBool(false) && _generalData.ContainsKey("QRCode"))
			{
				imgQRCode.Image = System.Drawing.Image.FromFile(_generalData["QRCode"].ToStr(""));
			}
			
			// Runs last, once subreports and the QR code are set.
			SetDocumentCreator();
		}

		/// <summary>
		/// Detail invoice format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DetailFormat(object sender, EventArgs e)
		{
			// Incremented before the last-row check, so the first row is 1 and matches _numRecords
			// on the final row.
			_counter++;

			SetItemControls();

			// The number is printed before the increment, so rows read 1, 2, 3 until a heading row
			// restarts them.
			txtRb.Text = _itemRb.ToStr("");

			// With 5 rows, only the fifth hides its separator.
			if (_counter.Equals(_numRecords))
				lineItem.Visible = false;

			if (!_itemNameFormat.IsEmpty())
			{
				// For example "$ID$ $Name$$NewLine$" with MaterialID A1 and ItemName Bolt gives
				// "A1 Bolt" plus a line break.
				txtName.Text = _itemNameFormat.Replace("$ID$", GetField<string>("MaterialID"))
					.Replace("$Name$",GetField<string>("ItemName"))
					.Replace("$Description$",GetField<string>("ItemDescription"))
					.Replace("$Tag$",GetField<string>("ItemTag"))
					.Replace("$NewLine$",Environment.NewLine);
				// One trailing line break is removed, so a template ending in $NewLine$ leaves no
				// empty line.
				if (!txtName.Text.IsEmpty() && txtName.Text.EndsWith(Environment.NewLine))
					txtName.Text = txtName.Text.Remove(txtName.Text.Length - Environment.NewLine.Length);
			}

			// Advances the number for the next row, which also turns a heading row's 0 into 1.
			_itemRb++;
		}

		#endregion

		#region ActiveReport Designer generated code

		// NOTE: The following procedure is required by the ActiveReports Designer
		// It can be modified using the ActiveReports Designer.
		// Do not modify it using the code editor.

		/// <summary>
		/// Dispose resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Forwards disposal to the base report; nothing else is released here.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize component method
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptInvoice));
			this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblName = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblQuantity = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtQuantity = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.fldName = new GrapeCity.ActiveReports.Data.Field();
			this.txtName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.groupHeaderDokument = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
			this.groupFooterDokument = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
			this.lineGroupBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lineGroupFooterDok = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.fldGroup = new GrapeCity.ActiveReports.Data.Field();
			this.fldGroupID = new GrapeCity.ActiveReports.Data.Field();
			this.txtUnit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblDiscount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblRb = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblUnit = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblPriceBeforeDiscount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtRb = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtPriceBeforeDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblHeadingText = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblAdvanceHeadingText = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblR1HeadingText = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblOtpHeadingText = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
			this.fldSubGroup = new GrapeCity.ActiveReports.Data.Field();
			this.fldName2 = new GrapeCity.ActiveReports.Data.Field();
			this.subRptCustomer = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.txtPrice = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtTax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblPrice = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lineItem = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.subRptRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.shapeItemHeader = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.subRptGeneralData = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.txtUpperNote = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
			this.txtLowerNote = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
			this.subRptTaxRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.subRptAdvanceRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.txtDocumentCreator = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtDocumentCreatorBlank = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lineDocumentCreator = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lblMP = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.subRptGeneralData2 = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.subRptGeneralData3 = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.lineLeftSignature = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.txtLeftSignature = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lineRightSignature = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.txtRightSignature = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.imgQRCode = new GrapeCity.ActiveReports.SectionReportModel.Picture();
			this.subRptRateWeightRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.lblTag = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtTag = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtDescription = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lineItemDescription = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.subRptPaymentRecapitulation = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.txtQuantityZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtPriceBeforeDiscountZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtDiscountZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtPriceZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtAmountZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtTaxZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lineNameVertical = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lblCurrency = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtCurrencyZ = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.pageBreakLowerNote = new GrapeCity.ActiveReports.SectionReportModel.PageBreak();
			((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPriceBeforeDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceBeforeDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeadingText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceHeadingText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblR1HeadingText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtpHeadingText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentCreator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentCreatorBlank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLeftSignature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRightSignature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgQRCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantityZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceBeforeDiscountZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscountZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaxZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyZ)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblHeadingText,
            this.lblAdvanceHeadingText,
            this.lblR1HeadingText,
            this.lblOtpHeadingText});
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Visible = false;
			// 
			// detail
			// 
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtName,
            this.txtQuantity,
            this.txtUnit,
            this.txtRb,
            this.txtPriceBeforeDiscount,
            this.txtDiscount,
            this.txtPrice,
            this.txtAmount,
            this.txtTax,
            this.lineItem,
            this.txtTag,
            this.txtDescription,
            this.lineItemDescription,
            this.txtQuantityZ,
            this.txtPriceBeforeDiscountZ,
            this.txtDiscountZ,
            this.txtPriceZ,
            this.txtAmountZ,
            this.txtTaxZ,
            this.lineNameVertical,
            this.txtCurrency,
            this.txtCurrencyZ});
			this.detail.Height = 0.4940833F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.reportInfoPages});
			this.pageFooter.Name = "pageFooter";
			// 
			// lblHeading
			// 
			this.lblHeading.Height = 0.2594488F;
			this.lblHeading.HyperLink = null;
			this.lblHeading.Left = 0.003149607F;
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-alig" +
				"n: center; vertical-align: middle; ddo-char-set: 238";
			this.lblHeading.Text = "RAČUN";
			this.lblHeading.Top = 0.6291339F;
			this.lblHeading.Width = 7.090552F;
			// 
			// lblName
			// 
			this.lblName.Height = 0.1771654F;
			this.lblName.HyperLink = null;
			this.lblName.Left = 0.8330709F;
			this.lblName.MultiLine = false;
			this.lblName.Name = "lblName";
			this.lblName.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold; ddo-char-set" +
				": 238";
			this.lblName.Text = "{lblName::Naziv}";
			this.lblName.Top = 1.342914F;
			this.lblName.Width = 1.326929F;
			// 
			// lblQuantity
			// 
			this.lblQuantity.DataField = "";
			this.lblQuantity.Height = 0.1771654F;
			this.lblQuantity.HyperLink = null;
			this.lblQuantity.Left = 2.490645F;
			this.lblQuantity.MultiLine = false;
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
			this.lblQuantity.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
				"; text-align: right; ddo-char-set: 238";
			this.lblQuantity.Text = "{lblQuantity::Količina}";
			this.lblQuantity.Top = 1.343F;
			this.lblQuantity.Width = 0.666142F;
			// 
			// txtQuantity
			// 
			this.txtQuantity.CanGrow = false;
			this.txtQuantity.DataField = "Quantity";
			this.txtQuantity.DistinctField = "";
			this.txtQuantity.Height = 0.1968504F;
			this.txtQuantity.Left = 2.488472F;
			this.txtQuantity.MultiLine = false;
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
			this.txtQuantity.ShrinkToFit = true;
			this.txtQuantity.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
				"; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtQuantity.SummaryGroup = "";
			this.txtQuantity.Text = null;
			this.txtQuantity.Top = 0F;
			this.txtQuantity.Width = 0.6586614F;
			// 
			// fldName
			// 
			this.fldName.DefaultValue = null;
			this.fldName.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Standard;
			this.fldName.Formula = "=RN + \"-\" + RNSt + \"-\" + RNStOkv";
			this.fldName.Name = "fldName";
			this.fldName.Tag = null;
			// 
			// txtName
			// 
			this.txtName.DataField = "MaterialName";
			this.txtName.DistinctField = "";
			this.txtName.Height = 0.1968504F;
			this.txtName.Left = 0.8330709F;
			this.txtName.Name = "txtName";
			this.txtName.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; vertical-align: t" +
				"op; ddo-char-set: 238; ddo-shrink-to-fit: none";
			this.txtName.SummaryGroup = "";
			this.txtName.Text = null;
			this.txtName.Top = 0F;
			this.txtName.Width = 1.326929F;
			// 
			// groupHeaderDokument
			// 
			this.groupHeaderDokument.CanShrink = true;
			this.groupHeaderDokument.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shapeItemHeader,
            this.lineGroupBottom,
            this.lblName,
            this.lblQuantity,
            this.lblDiscount,
            this.lblRb,
            this.lblUnit,
            this.lblPriceBeforeDiscount,
            this.lblHeading,
            this.subRptCustomer,
            this.lblPrice,
            this.lblAmount,
            this.lblTax,
            this.subRptGeneralData,
            this.txtUpperNote,
            this.subRptGeneralData2,
            this.lblTag,
            this.lblCurrency});
			this.groupHeaderDokument.DataField = "fldGroupID";
			this.groupHeaderDokument.Height = 1.542705F;
			this.groupHeaderDokument.KeepTogether = true;
			this.groupHeaderDokument.Name = "groupHeaderDokument";
			this.groupHeaderDokument.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPage;
			// 
			// groupFooterDokument
			// 
			this.groupFooterDokument.CanShrink = true;
			this.groupFooterDokument.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lineGroupFooterDok,
            this.subRptRecapitulation,
            this.txtLowerNote,
            this.subRptTaxRecapitulation,
            this.subRptAdvanceRecapitulation,
            this.txtDocumentCreator,
            this.txtDocumentCreatorBlank,
            this.lineDocumentCreator,
            this.lblMP,
            this.subRptGeneralData3,
            this.lineLeftSignature,
            this.txtLeftSignature,
            this.lineRightSignature,
            this.txtRightSignature,
            this.imgQRCode,
            this.subRptRateWeightRecapitulation,
            this.subRptPaymentRecapitulation,
            this.pageBreakLowerNote});
			this.groupFooterDokument.Height = 1.968882F;
			this.groupFooterDokument.Name = "groupFooterDokument";
			// 
			// lineGroupBottom
			// 
			this.lineGroupBottom.Height = 0F;
			this.lineGroupBottom.Left = 0F;
			this.lineGroupBottom.LineColor = System.Drawing.Color.DimGray;
			this.lineGroupBottom.LineWeight = 1F;
			this.lineGroupBottom.Name = "lineGroupBottom";
			this.lineGroupBottom.Top = 1.527559F;
			this.lineGroupBottom.Width = 7.09055F;
			this.lineGroupBottom.X1 = 0F;
			this.lineGroupBottom.X2 = 7.09055F;
			this.lineGroupBottom.Y1 = 1.527559F;
			this.lineGroupBottom.Y2 = 1.527559F;
			// 
			// lineGroupFooterDok
			// 
			this.lineGroupFooterDok.Height = 0F;
			this.lineGroupFooterDok.Left = 0F;
			this.lineGroupFooterDok.LineColor = System.Drawing.Color.DimGray;
			this.lineGroupFooterDok.LineWeight = 1F;
			this.lineGroupFooterDok.Name = "lineGroupFooterDok";
			this.lineGroupFooterDok.Top = 0F;
			this.lineGroupFooterDok.Width = 7.093545F;
			this.lineGroupFooterDok.X1 = 0F;
			this.lineGroupFooterDok.X2 = 7.093545F;
			this.lineGroupFooterDok.Y1 = 0F;
			this.lineGroupFooterDok.Y2 = 0F;
			// 
			// fldGroup
			// 
			this.fldGroup.DefaultValue = null;
			this.fldGroup.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Standard;
			this.fldGroup.Formula = "=BrDok";
			this.fldGroup.Name = "fldGroup";
			this.fldGroup.Tag = null;
			// 
			// fldGroupID
			// 
			this.fldGroupID.DefaultValue = null;
			this.fldGroupID.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Standard;
			this.fldGroupID.Formula = "=ID";
			this.fldGroupID.Name = "fldGroupID";
			this.fldGroupID.Tag = null;
			// 
			// txtUnit
			// 
			this.txtUnit.CanGrow = false;
			this.txtUnit.DataField = "Unit";
			this.txtUnit.DistinctField = "";
			this.txtUnit.Height = 0.1968504F;
			this.txtUnit.Left = 2.153827F;
			this.txtUnit.MultiLine = false;
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.ShrinkToFit = true;
			this.txtUnit.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
				"; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtUnit.SummaryGroup = "";
			this.txtUnit.Text = null;
			this.txtUnit.Top = 0F;
			this.txtUnit.Width = 0.3346457F;
			// 
			// lblDiscount
			// 
			this.lblDiscount.DataField = "";
			this.lblDiscount.Height = 0.1771654F;
			this.lblDiscount.HyperLink = null;
			this.lblDiscount.Left = 4.026071F;
			this.lblDiscount.MultiLine = false;
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblDiscount.Text = "{lblDiscount::Rab(%)}";
			this.lblDiscount.Top = 1.343F;
			this.lblDiscount.Width = 0.5086613F;
			// 
			// lblRb
			// 
			this.lblRb.DataField = "";
			this.lblRb.Height = 0.1771654F;
			this.lblRb.HyperLink = null;
			this.lblRb.Left = 0.003149629F;
			this.lblRb.MultiLine = false;
			this.lblRb.Name = "lblRb";
			this.lblRb.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
				"; text-align: center; ddo-char-set: 238";
			this.lblRb.Text = "{lblRb::Rb}";
			this.lblRb.Top = 1.342914F;
			this.lblRb.Width = 0.2968504F;
			// 
			// lblUnit
			// 
			this.lblUnit.DataField = "";
			this.lblUnit.Height = 0.1771654F;
			this.lblUnit.HyperLink = null;
			this.lblUnit.Left = 2.156F;
			this.lblUnit.MultiLine = false;
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
				"; text-align: right; ddo-char-set: 238";
			this.lblUnit.Text = "{lblUnit::Jm}";
			this.lblUnit.Top = 1.343F;
			this.lblUnit.Width = 0.331496F;
			// 
			// lblPriceBeforeDiscount
			// 
			this.lblPriceBeforeDiscount.DataField = "";
			this.lblPriceBeforeDiscount.Height = 0.1771654F;
			this.lblPriceBeforeDiscount.HyperLink = null;
			this.lblPriceBeforeDiscount.Left = 3.159937F;
			this.lblPriceBeforeDiscount.MultiLine = false;
			this.lblPriceBeforeDiscount.Name = "lblPriceBeforeDiscount";
			this.lblPriceBeforeDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblPriceBeforeDiscount.Text = "{lblPriceBeforeDiscount::Cijena}";
			this.lblPriceBeforeDiscount.Top = 1.343F;
			this.lblPriceBeforeDiscount.Width = 0.8629923F;
			// 
			// txtRb
			// 
			this.txtRb.DataField = "OrderIndex";
			this.txtRb.DistinctField = "";
			this.txtRb.Height = 0.1968504F;
			this.txtRb.Left = 0F;
			this.txtRb.MultiLine = false;
			this.txtRb.Name = "txtRb";
			this.txtRb.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: cente" +
				"r; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
			this.txtRb.SummaryGroup = "";
			this.txtRb.Text = null;
			this.txtRb.Top = 0F;
			this.txtRb.Width = 0.3F;
			// 
			// txtPriceBeforeDiscount
			// 
			this.txtPriceBeforeDiscount.CanGrow = false;
			this.txtPriceBeforeDiscount.DataField = "PriceBeforeDiscount";
			this.txtPriceBeforeDiscount.DistinctField = "";
			this.txtPriceBeforeDiscount.Height = 0.1968504F;
			this.txtPriceBeforeDiscount.Left = 3.157764F;
			this.txtPriceBeforeDiscount.MultiLine = false;
			this.txtPriceBeforeDiscount.Name = "txtPriceBeforeDiscount";
			this.txtPriceBeforeDiscount.ShrinkToFit = true;
			this.txtPriceBeforeDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: rig" +
				"ht; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtPriceBeforeDiscount.SummaryGroup = "";
			this.txtPriceBeforeDiscount.Text = null;
			this.txtPriceBeforeDiscount.Top = 0F;
			this.txtPriceBeforeDiscount.Width = 0.8661417F;
			// 
			// txtDiscount
			// 
			this.txtDiscount.CanGrow = false;
			this.txtDiscount.DataField = "Discount";
			this.txtDiscount.DistinctField = "";
			this.txtDiscount.Height = 0.1968504F;
			this.txtDiscount.Left = 4.023905F;
			this.txtDiscount.MultiLine = false;
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.ShrinkToFit = true;
			this.txtDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: rig" +
				"ht; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtDiscount.SummaryGroup = "";
			this.txtDiscount.Text = null;
			this.txtDiscount.Top = 0F;
			this.txtDiscount.Width = 0.5118108F;
			// 
			// lblHeadingText
			// 
			this.lblHeadingText.DataField = "";
			this.lblHeadingText.Height = 0.03937008F;
			this.lblHeadingText.HyperLink = null;
			this.lblHeadingText.Left = 0F;
			this.lblHeadingText.Name = "lblHeadingText";
			this.lblHeadingText.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight" +
				": bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
			this.lblHeadingText.Text = "{lblHeading::Račun br.}";
			this.lblHeadingText.Top = 0F;
			this.lblHeadingText.Visible = false;
			this.lblHeadingText.Width = 0.3937008F;
			// 
			// lblAdvanceHeadingText
			// 
			this.lblAdvanceHeadingText.DataField = "";
			this.lblAdvanceHeadingText.Height = 0.03937008F;
			this.lblAdvanceHeadingText.HyperLink = null;
			this.lblAdvanceHeadingText.Left = 0F;
			this.lblAdvanceHeadingText.Name = "lblAdvanceHeadingText";
			this.lblAdvanceHeadingText.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight" +
				": bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
			this.lblAdvanceHeadingText.Text = "{lblAdvanceHeading::Račun predujma br.}";
			this.lblAdvanceHeadingText.Top = 0F;
			this.lblAdvanceHeadingText.Visible = false;
			this.lblAdvanceHeadingText.Width = 0.3937008F;
			// 
			// lblR1HeadingText
			// 
			this.lblR1HeadingText.DataField = "";
			this.lblR1HeadingText.Height = 0.03937008F;
			this.lblR1HeadingText.HyperLink = null;
			this.lblR1HeadingText.Left = 0F;
			this.lblR1HeadingText.Name = "lblR1HeadingText";
			this.lblR1HeadingText.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight" +
				": bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
			this.lblR1HeadingText.Text = "{lblR1Heading::Račun R1 br.}";
			this.lblR1HeadingText.Top = 0F;
			this.lblR1HeadingText.Visible = false;
			this.lblR1HeadingText.Width = 0.3937008F;
			// 
			// lblOtpHeadingText
			// 
			this.lblOtpHeadingText.DataField = "";
			this.lblOtpHeadingText.Height = 0.03937008F;
			this.lblOtpHeadingText.HyperLink = null;
			this.lblOtpHeadingText.Left = 0F;
			this.lblOtpHeadingText.Name = "lblOtpHeadingText";
			this.lblOtpHeadingText.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight" +
				": bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
			this.lblOtpHeadingText.Text = "{lblOtpHeading::Račun otpremnica br.}";
			this.lblOtpHeadingText.Top = 0F;
			this.lblOtpHeadingText.Visible = false;
			this.lblOtpHeadingText.Width = 0.3937008F;
			// 
			// reportInfoPages
			// 
			this.reportInfoPages.CanShrink = true;
			this.reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
			this.reportInfoPages.Height = 0.2362205F;
			this.reportInfoPages.Left = 3.15315F;
			this.reportInfoPages.MultiLine = false;
			this.reportInfoPages.Name = "reportInfoPages";
			this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-a" +
				"lign: middle; ddo-char-set: 238";
			this.reportInfoPages.Top = 0F;
			this.reportInfoPages.Width = 0.7874014F;
			// 
			// fldSubGroup
			// 
			this.fldSubGroup.DefaultValue = null;
			this.fldSubGroup.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Standard;
			this.fldSubGroup.Formula = "=\"[\" + RN + \"] \" + Objekt";
			this.fldSubGroup.Name = "fldSubGroup";
			this.fldSubGroup.Tag = null;
			// 
			// fldName2
			// 
			this.fldName2.DefaultValue = null;
			this.fldName2.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Standard;
			this.fldName2.Formula = "=RNSt + \"-\" + RNStOkv";
			this.fldName2.Name = "fldName2";
			this.fldName2.Tag = null;
			// 
			// subRptCustomer
			// 
			this.subRptCustomer.CloseBorder = false;
			this.subRptCustomer.Height = 0.07874015F;
			this.subRptCustomer.Left = 0.1181102F;
			this.subRptCustomer.Name = "subRptCustomer";
			this.subRptCustomer.Report = null;
			this.subRptCustomer.ReportName = "SubRptCustomer";
			this.subRptCustomer.Top = 0.05905515F;
			this.subRptCustomer.Width = 2.678347F;
			// 
			// txtPrice
			// 
			this.txtPrice.CanGrow = false;
			this.txtPrice.DataField = "Price";
			this.txtPrice.DistinctField = "";
			this.txtPrice.Height = 0.1968504F;
			this.txtPrice.Left = 4.535717F;
			this.txtPrice.MultiLine = false;
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.ShrinkToFit = true;
			this.txtPrice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtPrice.SummaryGroup = "";
			this.txtPrice.Text = null;
			this.txtPrice.Top = 0F;
			this.txtPrice.Width = 0.8661417F;
			// 
			// txtAmount
			// 
			this.txtAmount.CanGrow = false;
			this.txtAmount.DataField = "Amount";
			this.txtAmount.DistinctField = "";
			this.txtAmount.Height = 0.1968504F;
			this.txtAmount.Left = 5.401858F;
			this.txtAmount.MultiLine = false;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.ShrinkToFit = true;
			this.txtAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtAmount.SummaryGroup = "";
			this.txtAmount.Text = null;
			this.txtAmount.Top = 0F;
			this.txtAmount.Width = 0.8661417F;
			// 
			// txtTax
			// 
			this.txtTax.CanGrow = false;
			this.txtTax.DataField = "Tax";
			this.txtTax.DistinctField = "";
			this.txtTax.Height = 0.1968504F;
			this.txtTax.Left = 6.268F;
			this.txtTax.MultiLine = false;
			this.txtTax.Name = "txtTax";
			this.txtTax.ShrinkToFit = true;
			this.txtTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtTax.SummaryGroup = "";
			this.txtTax.Text = null;
			this.txtTax.Top = 0F;
			this.txtTax.Width = 0.4448819F;
			// 
			// lblPrice
			// 
			this.lblPrice.DataField = "";
			this.lblPrice.Height = 0.1771654F;
			this.lblPrice.HyperLink = null;
			this.lblPrice.Left = 4.537884F;
			this.lblPrice.MultiLine = false;
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblPrice.Text = "{lblPrice::Cijena s rab.}";
			this.lblPrice.Top = 1.343F;
			this.lblPrice.Width = 0.8629923F;
			// 
			// lblAmount
			// 
			this.lblAmount.DataField = "";
			this.lblAmount.Height = 0.1771654F;
			this.lblAmount.HyperLink = null;
			this.lblAmount.Left = 5.404023F;
			this.lblAmount.MultiLine = false;
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblAmount.Text = "{lblAmount::Iznos}";
			this.lblAmount.Top = 1.343F;
			this.lblAmount.Width = 0.8629923F;
			// 
			// lblTax
			// 
			this.lblTax.DataField = "";
			this.lblTax.Height = 0.1771654F;
			this.lblTax.HyperLink = null;
			this.lblTax.Left = 6.270166F;
			this.lblTax.MultiLine = false;
			this.lblTax.Name = "lblTax";
			this.lblTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblTax.Text = "{lblTax::PDV(%)}";
			this.lblTax.Top = 1.343F;
			this.lblTax.Width = 0.4488192F;
			// 
			// lineItem
			// 
			this.lineItem.Height = 0F;
			this.lineItem.Left = 0.002F;
			this.lineItem.LineColor = System.Drawing.Color.DimGray;
			this.lineItem.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dash;
			this.lineItem.LineWeight = 0.5F;
			this.lineItem.Name = "lineItem";
			this.lineItem.Top = 0.427F;
			this.lineItem.Width = 7.090549F;
			this.lineItem.X1 = 0.002F;
			this.lineItem.X2 = 7.092549F;
			this.lineItem.Y1 = 0.427F;
			this.lineItem.Y2 = 0.427F;
			// 
			// subRptRecapitulation
			// 
			this.subRptRecapitulation.CloseBorder = false;
			this.subRptRecapitulation.Height = 0.5330709F;
			this.subRptRecapitulation.Left = 3.937008F;
			this.subRptRecapitulation.Name = "subRptRecapitulation";
			this.subRptRecapitulation.Report = null;
			this.subRptRecapitulation.ReportName = "SubRptRecapitulation";
			this.subRptRecapitulation.Top = 0.01968504F;
			this.subRptRecapitulation.Width = 2.989764F;
			// 
			// shapeItemHeader
			// 
			this.shapeItemHeader.BackColor = System.Drawing.Color.WhiteSmoke;
			this.shapeItemHeader.Height = 0.1653543F;
			this.shapeItemHeader.Left = 0F;
			this.shapeItemHeader.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
			this.shapeItemHeader.LineWeight = 0F;
			this.shapeItemHeader.Name = "shapeItemHeader";
			this.shapeItemHeader.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
			this.shapeItemHeader.Top = 1.342914F;
			this.shapeItemHeader.Width = 7.086614F;
			// 
			// subRptGeneralData
			// 
			this.subRptGeneralData.CloseBorder = false;
			this.subRptGeneralData.Height = 0.07874016F;
			this.subRptGeneralData.Left = 2.859055F;
			this.subRptGeneralData.Name = "subRptGeneralData";
			this.subRptGeneralData.Report = null;
			this.subRptGeneralData.ReportName = "SubRptGeneralData";
			this.subRptGeneralData.Top = 0.05905515F;
			this.subRptGeneralData.Width = 4.22441F;
			// 
			// txtUpperNote
			// 
			this.txtUpperNote.AutoReplaceFields = true;
			this.txtUpperNote.Font = new System.Drawing.Font("Arial", 10F);
			this.txtUpperNote.Height = 0.1458333F;
			this.txtUpperNote.Left = 0F;
			this.txtUpperNote.Name = "txtUpperNote";
			this.txtUpperNote.RTF = resources.GetString("txtUpperNote.RTF");
			this.txtUpperNote.Top = 1.048032F;
			this.txtUpperNote.Width = 7.083465F;
			// 
			// txtLowerNote
			// 
			this.txtLowerNote.AutoReplaceFields = true;
			this.txtLowerNote.Font = new System.Drawing.Font("Arial", 10F);
			this.txtLowerNote.Height = 0.1458333F;
			this.txtLowerNote.Left = 0F;
			this.txtLowerNote.Name = "txtLowerNote";
			this.txtLowerNote.RTF = resources.GetString("txtLowerNote.RTF");
			this.txtLowerNote.Top = 1.20315F;
			this.txtLowerNote.Width = 7.083466F;
			// 
			// subRptTaxRecapitulation
			// 
			this.subRptTaxRecapitulation.CloseBorder = false;
			this.subRptTaxRecapitulation.Height = 0.07199212F;
			this.subRptTaxRecapitulation.Left = 0.5204725F;
			this.subRptTaxRecapitulation.Name = "subRptTaxRecapitulation";
			this.subRptTaxRecapitulation.Report = null;
			this.subRptTaxRecapitulation.ReportName = "SubRptTaxRecapitulation";
			this.subRptTaxRecapitulation.Top = 0.2870079F;
			this.subRptTaxRecapitulation.Width = 2.717717F;
			// 
			// subRptAdvanceRecapitulation
			// 
			this.subRptAdvanceRecapitulation.CloseBorder = false;
			this.subRptAdvanceRecapitulation.Height = 0.1031496F;
			this.subRptAdvanceRecapitulation.Left = 0.07874016F;
			this.subRptAdvanceRecapitulation.Name = "subRptAdvanceRecapitulation";
			this.subRptAdvanceRecapitulation.Report = null;
			this.subRptAdvanceRecapitulation.ReportName = "SubRptAdvanceRecapitulation";
			this.subRptAdvanceRecapitulation.Top = 0.887008F;
			this.subRptAdvanceRecapitulation.Width = 3.543307F;
			// 
			// txtDocumentCreator
			// 
			this.txtDocumentCreator.CanShrink = true;
			this.txtDocumentCreator.DataField = "";
			this.txtDocumentCreator.DistinctField = "";
			this.txtDocumentCreator.Height = 0.1669295F;
			this.txtDocumentCreator.Left = 3.937008F;
			this.txtDocumentCreator.Name = "txtDocumentCreator";
			this.txtDocumentCreator.Style = "color: Black; font-family: Microsoft Sans Serif; text-align: right";
			this.txtDocumentCreator.SummaryGroup = "";
			this.txtDocumentCreator.Text = "{lblDocumentCreator::Odgovorna osoba$NEW_LINE$}";
			this.txtDocumentCreator.Top = 1.692914F;
			this.txtDocumentCreator.Width = 2.990076F;
			// 
			// txtDocumentCreatorBlank
			// 
			this.txtDocumentCreatorBlank.CanShrink = true;
			this.txtDocumentCreatorBlank.DataField = "";
			this.txtDocumentCreatorBlank.DistinctField = "";
			this.txtDocumentCreatorBlank.Height = 0.1669295F;
			this.txtDocumentCreatorBlank.Left = 3.940552F;
			this.txtDocumentCreatorBlank.Name = "txtDocumentCreatorBlank";
			this.txtDocumentCreatorBlank.Style = "color: Black; font-family: Microsoft Sans Serif; text-align: right";
			this.txtDocumentCreatorBlank.SummaryGroup = "";
			this.txtDocumentCreatorBlank.Text = "{lblDocumentCreatorBlank::(Vlastoručni potpis)}";
			this.txtDocumentCreatorBlank.Top = 1.692914F;
			this.txtDocumentCreatorBlank.Width = 2.98614F;
			// 
			// lineDocumentCreator
			// 
			this.lineDocumentCreator.Height = 0F;
			this.lineDocumentCreator.Left = 4.72441F;
			this.lineDocumentCreator.LineWeight = 1F;
			this.lineDocumentCreator.Name = "lineDocumentCreator";
			this.lineDocumentCreator.Top = 1.658269F;
			this.lineDocumentCreator.Width = 2.202674F;
			this.lineDocumentCreator.X1 = 4.72441F;
			this.lineDocumentCreator.X2 = 6.927084F;
			this.lineDocumentCreator.Y1 = 1.658269F;
			this.lineDocumentCreator.Y2 = 1.658269F;
			// 
			// lblMP
			// 
			this.lblMP.DataField = "";
			this.lblMP.Height = 0.1771654F;
			this.lblMP.HyperLink = null;
			this.lblMP.Left = 3.346457F;
			this.lblMP.MultiLine = false;
			this.lblMP.Name = "lblMP";
			this.lblMP.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
				"; text-align: center; ddo-char-set: 238";
			this.lblMP.Text = "{lblMP::M.P}";
			this.lblMP.Top = 1.682678F;
			this.lblMP.Width = 0.4531496F;
			// 
			// subRptGeneralData2
			// 
			this.subRptGeneralData2.CloseBorder = false;
			this.subRptGeneralData2.Height = 0.07874016F;
			this.subRptGeneralData2.Left = 2.859055F;
			this.subRptGeneralData2.Name = "subRptGeneralData2";
			this.subRptGeneralData2.Report = null;
			this.subRptGeneralData2.ReportName = "SubRptGeneralData";
			this.subRptGeneralData2.Top = 0.2129922F;
			this.subRptGeneralData2.Width = 4.22441F;
			// 
			// subRptGeneralData3
			// 
			this.subRptGeneralData3.CloseBorder = false;
			this.subRptGeneralData3.Height = 0.1968504F;
			this.subRptGeneralData3.Left = 0.07874012F;
			this.subRptGeneralData3.Name = "subRptGeneralData3";
			this.subRptGeneralData3.Report = null;
			this.subRptGeneralData3.ReportName = "SubRptGeneralData";
			this.subRptGeneralData3.Top = 0.6358268F;
			this.subRptGeneralData3.Width = 6.848032F;
			// 
			// lineLeftSignature
			// 
			this.lineLeftSignature.Height = 0F;
			this.lineLeftSignature.Left = 0.1181102F;
			this.lineLeftSignature.LineWeight = 1F;
			this.lineLeftSignature.Name = "lineLeftSignature";
			this.lineLeftSignature.Top = 1.682677F;
			this.lineLeftSignature.Width = 2.202675F;
			this.lineLeftSignature.X1 = 0.1181102F;
			this.lineLeftSignature.X2 = 2.320785F;
			this.lineLeftSignature.Y1 = 1.682677F;
			this.lineLeftSignature.Y2 = 1.682677F;
			// 
			// txtLeftSignature
			// 
			this.txtLeftSignature.CanShrink = true;
			this.txtLeftSignature.DataField = "";
			this.txtLeftSignature.DistinctField = "";
			this.txtLeftSignature.Height = 0.1669295F;
			this.txtLeftSignature.Left = 0.07874012F;
			this.txtLeftSignature.Name = "txtLeftSignature";
			this.txtLeftSignature.Style = "color: Black; font-family: Microsoft Sans Serif; text-align: center";
			this.txtLeftSignature.SummaryGroup = "";
			this.txtLeftSignature.Text = "{lblLeftSignature::(Predao)}";
			this.txtLeftSignature.Top = 1.692914F;
			this.txtLeftSignature.Width = 2.242126F;
			// 
			// lineRightSignature
			// 
			this.lineRightSignature.Height = 0F;
			this.lineRightSignature.Left = 4.76378F;
			this.lineRightSignature.LineWeight = 1F;
			this.lineRightSignature.Name = "lineRightSignature";
			this.lineRightSignature.Top = 1.664567F;
			this.lineRightSignature.Width = 2.202668F;
			this.lineRightSignature.X1 = 4.76378F;
			this.lineRightSignature.X2 = 6.966448F;
			this.lineRightSignature.Y1 = 1.664567F;
			this.lineRightSignature.Y2 = 1.664567F;
			// 
			// txtRightSignature
			// 
			this.txtRightSignature.CanShrink = true;
			this.txtRightSignature.DataField = "";
			this.txtRightSignature.DistinctField = "";
			this.txtRightSignature.Height = 0.1669295F;
			this.txtRightSignature.Left = 4.72441F;
			this.txtRightSignature.Name = "txtRightSignature";
			this.txtRightSignature.Style = "color: Black; font-family: Microsoft Sans Serif; text-align: center";
			this.txtRightSignature.SummaryGroup = "";
			this.txtRightSignature.Text = "{lblRightSignature::(Primio)}";
			this.txtRightSignature.Top = 1.682677F;
			this.txtRightSignature.Width = 2.242126F;
			// 
			// imgQRCode
			// 
			this.imgQRCode.DataField = "";
			this.imgQRCode.Height = 0.03937008F;
			this.imgQRCode.ImageData = null;
			this.imgQRCode.Left = 3.446851F;
			this.imgQRCode.Name = "imgQRCode";
			this.imgQRCode.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
			this.imgQRCode.Tag = "";
			this.imgQRCode.Top = 1.377953F;
			this.imgQRCode.Width = 0.1968504F;
			// 
			// subRptRateWeightRecapitulation
			// 
			this.subRptRateWeightRecapitulation.CloseBorder = false;
			this.subRptRateWeightRecapitulation.Height = 0.06100005F;
			this.subRptRateWeightRecapitulation.Left = 0.52F;
			this.subRptRateWeightRecapitulation.Name = "subRptRateWeightRecapitulation";
			this.subRptRateWeightRecapitulation.Report = null;
			this.subRptRateWeightRecapitulation.ReportName = "SubRptRateWeightRecapitulation";
			this.subRptRateWeightRecapitulation.Top = 0.42F;
			this.subRptRateWeightRecapitulation.Width = 2.717717F;
			// 
			// lblTag
			// 
			this.lblTag.DataField = "";
			this.lblTag.Height = 0.1771654F;
			this.lblTag.HyperLink = null;
			this.lblTag.Left = 0.3F;
			this.lblTag.MultiLine = false;
			this.lblTag.Name = "lblTag";
			this.lblTag.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
				"; ddo-char-set: 238";
			this.lblTag.Text = "{lblTag::Oznaka}";
			this.lblTag.Top = 1.342913F;
			this.lblTag.Width = 0.533071F;
			// 
			// txtTag
			// 
			this.txtTag.DataField = "ItemTag";
			this.txtTag.DistinctField = "";
			this.txtTag.Height = 0.1968504F;
			this.txtTag.Left = 0.3F;
			this.txtTag.Name = "txtTag";
			this.txtTag.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; vertical-align: " +
				"top; ddo-char-set: 238; ddo-shrink-to-fit: none";
			this.txtTag.SummaryGroup = "";
			this.txtTag.Text = null;
			this.txtTag.Top = 0F;
			this.txtTag.Width = 0.533071F;
			// 
			// txtDescription
			// 
			this.txtDescription.DataField = "ItemDescription";
			this.txtDescription.DistinctField = "";
			this.txtDescription.Height = 0.005F;
			this.txtDescription.Left = 0.3F;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; vertical-align: " +
				"top; ddo-char-set: 238; ddo-shrink-to-fit: none";
			this.txtDescription.SummaryGroup = "";
			this.txtDescription.Text = null;
			this.txtDescription.Top = 0.437F;
			this.txtDescription.Width = 6.783F;
			// 
			// lineItemDescription
			// 
			this.lineItemDescription.Height = 0F;
			this.lineItemDescription.Left = 0F;
			this.lineItemDescription.LineColor = System.Drawing.Color.LightGray;
			this.lineItemDescription.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dash;
			this.lineItemDescription.LineWeight = 0.5F;
			this.lineItemDescription.Name = "lineItemDescription";
			this.lineItemDescription.Top = 0.427F;
			this.lineItemDescription.Width = 7.083F;
			this.lineItemDescription.X1 = 0F;
			this.lineItemDescription.X2 = 7.083F;
			this.lineItemDescription.Y1 = 0.427F;
			this.lineItemDescription.Y2 = 0.427F;
			// 
			// subRptPaymentRecapitulation
			// 
			this.subRptPaymentRecapitulation.CloseBorder = false;
			this.subRptPaymentRecapitulation.Height = 0.06100005F;
			this.subRptPaymentRecapitulation.Left = 0.52F;
			this.subRptPaymentRecapitulation.Name = "subRptPaymentRecapitulation";
			this.subRptPaymentRecapitulation.Report = null;
			this.subRptPaymentRecapitulation.ReportName = "SubRptPaymentRecapitulation";
			this.subRptPaymentRecapitulation.Top = 0.5330001F;
			this.subRptPaymentRecapitulation.Width = 2.717717F;
			// 
			// txtQuantityZ
			// 
			this.txtQuantityZ.CanGrow = false;
			this.txtQuantityZ.DataField = "Quantity";
			this.txtQuantityZ.DistinctField = "";
			this.txtQuantityZ.Height = 0.1968504F;
			this.txtQuantityZ.Left = 2.491172F;
			this.txtQuantityZ.MultiLine = false;
			this.txtQuantityZ.Name = "txtQuantityZ";
			this.txtQuantityZ.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
			this.txtQuantityZ.ShrinkToFit = true;
			this.txtQuantityZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtQuantityZ.SummaryGroup = "";
			this.txtQuantityZ.Text = null;
			this.txtQuantityZ.Top = 0.217F;
			this.txtQuantityZ.Width = 0.6586614F;
			// 
			// txtPriceBeforeDiscountZ
			// 
			this.txtPriceBeforeDiscountZ.CanGrow = false;
			this.txtPriceBeforeDiscountZ.DataField = "=PriceBeforeDiscount * FaktorZ";
			this.txtPriceBeforeDiscountZ.DistinctField = "";
			this.txtPriceBeforeDiscountZ.Height = 0.1968504F;
			this.txtPriceBeforeDiscountZ.Left = 3.160464F;
			this.txtPriceBeforeDiscountZ.MultiLine = false;
			this.txtPriceBeforeDiscountZ.Name = "txtPriceBeforeDiscountZ";
			this.txtPriceBeforeDiscountZ.ShrinkToFit = true;
			this.txtPriceBeforeDiscountZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: rig" +
				"ht; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtPriceBeforeDiscountZ.SummaryGroup = "";
			this.txtPriceBeforeDiscountZ.Text = null;
			this.txtPriceBeforeDiscountZ.Top = 0.217F;
			this.txtPriceBeforeDiscountZ.Width = 0.8661417F;
			// 
			// txtDiscountZ
			// 
			this.txtDiscountZ.CanGrow = false;
			this.txtDiscountZ.DataField = "Discount";
			this.txtDiscountZ.DistinctField = "";
			this.txtDiscountZ.Height = 0.1968504F;
			this.txtDiscountZ.Left = 4.026606F;
			this.txtDiscountZ.MultiLine = false;
			this.txtDiscountZ.Name = "txtDiscountZ";
			this.txtDiscountZ.ShrinkToFit = true;
			this.txtDiscountZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: rig" +
				"ht; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtDiscountZ.SummaryGroup = "";
			this.txtDiscountZ.Text = null;
			this.txtDiscountZ.Top = 0.217F;
			this.txtDiscountZ.Width = 0.5118108F;
			// 
			// txtPriceZ
			// 
			this.txtPriceZ.CanGrow = false;
			this.txtPriceZ.DataField = "=Price * FaktorZ";
			this.txtPriceZ.DistinctField = "";
			this.txtPriceZ.Height = 0.1968504F;
			this.txtPriceZ.Left = 4.538417F;
			this.txtPriceZ.MultiLine = false;
			this.txtPriceZ.Name = "txtPriceZ";
			this.txtPriceZ.ShrinkToFit = true;
			this.txtPriceZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtPriceZ.SummaryGroup = "";
			this.txtPriceZ.Text = null;
			this.txtPriceZ.Top = 0.217F;
			this.txtPriceZ.Width = 0.8661417F;
			// 
			// txtAmountZ
			// 
			this.txtAmountZ.CanGrow = false;
			this.txtAmountZ.DataField = "=Amount * FaktorZ";
			this.txtAmountZ.DistinctField = "";
			this.txtAmountZ.Height = 0.1968504F;
			this.txtAmountZ.Left = 5.404563F;
			this.txtAmountZ.MultiLine = false;
			this.txtAmountZ.Name = "txtAmountZ";
			this.txtAmountZ.ShrinkToFit = true;
			this.txtAmountZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtAmountZ.SummaryGroup = "";
			this.txtAmountZ.Text = null;
			this.txtAmountZ.Top = 0.217F;
			this.txtAmountZ.Width = 0.8661417F;
			// 
			// txtTaxZ
			// 
			this.txtTaxZ.CanGrow = false;
			this.txtTaxZ.DataField = "Tax";
			this.txtTaxZ.DistinctField = "";
			this.txtTaxZ.Height = 0.1968504F;
			this.txtTaxZ.Left = 6.270706F;
			this.txtTaxZ.MultiLine = false;
			this.txtTaxZ.Name = "txtTaxZ";
			this.txtTaxZ.ShrinkToFit = true;
			this.txtTaxZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtTaxZ.SummaryGroup = "";
			this.txtTaxZ.Text = null;
			this.txtTaxZ.Top = 0.217F;
			this.txtTaxZ.Width = 0.4448819F;
			// 
			// lineNameVertical
			// 
			this.lineNameVertical.Height = 0.414F;
			this.lineNameVertical.Left = 2.16F;
			this.lineNameVertical.LineColor = System.Drawing.Color.Transparent;
			this.lineNameVertical.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
			this.lineNameVertical.LineWeight = 0.1F;
			this.lineNameVertical.Name = "lineNameVertical";
			this.lineNameVertical.Top = 1.490116E-08F;
			this.lineNameVertical.Width = 0F;
			this.lineNameVertical.X1 = 2.16F;
			this.lineNameVertical.X2 = 2.16F;
			this.lineNameVertical.Y1 = 0.414F;
			this.lineNameVertical.Y2 = 1.490116E-08F;
			// 
			// lblCurrency
			// 
			this.lblCurrency.DataField = "";
			this.lblCurrency.Height = 0.1771654F;
			this.lblCurrency.HyperLink = null;
			this.lblCurrency.Left = 6.719F;
			this.lblCurrency.MultiLine = false;
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bol" +
				"d; text-align: right; ddo-char-set: 238";
			this.lblCurrency.Text = "{lblCurrency::Val}";
			this.lblCurrency.Top = 1.343F;
			this.lblCurrency.Width = 0.3670001F;
			// 
			// txtCurrency
			// 
			this.txtCurrency.CanGrow = false;
			this.txtCurrency.DataField = "Currency";
			this.txtCurrency.DistinctField = "";
			this.txtCurrency.Height = 0.1968504F;
			this.txtCurrency.Left = 6.719F;
			this.txtCurrency.MultiLine = false;
			this.txtCurrency.Name = "txtCurrency";
			this.txtCurrency.ShrinkToFit = true;
			this.txtCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtCurrency.SummaryGroup = "";
			this.txtCurrency.Text = null;
			this.txtCurrency.Top = 0F;
			this.txtCurrency.Width = 0.3640001F;
			// 
			// txtCurrencyZ
			// 
			this.txtCurrencyZ.CanGrow = false;
			this.txtCurrencyZ.DataField = "ParalelCurrency";
			this.txtCurrencyZ.DistinctField = "";
			this.txtCurrencyZ.Height = 0.1968504F;
			this.txtCurrencyZ.Left = 6.723001F;
			this.txtCurrencyZ.MultiLine = false;
			this.txtCurrencyZ.Name = "txtCurrencyZ";
			this.txtCurrencyZ.ShrinkToFit = true;
			this.txtCurrencyZ.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: righ" +
				"t; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: true";
			this.txtCurrencyZ.SummaryGroup = "";
			this.txtCurrencyZ.Text = null;
			this.txtCurrencyZ.Top = 0.217F;
			this.txtCurrencyZ.Width = 0.3640001F;
			// 
			// pageBreakLowerNote
			// 
			this.pageBreakLowerNote.Enabled = false;
			this.pageBreakLowerNote.Height = 0.01F;
			this.pageBreakLowerNote.Left = 0F;
			this.pageBreakLowerNote.Name = "pageBreakLowerNote";
			this.pageBreakLowerNote.Size = new System.Drawing.SizeF(6.5F, 0.01F);
			this.pageBreakLowerNote.Top = 1.368F;
			this.pageBreakLowerNote.Width = 6.5F;
			// 
			// RptInvoice
			// 
			this.MasterReport = false;
			this.CalculatedFields.Add(this.fldName);
			this.CalculatedFields.Add(this.fldGroup);
			this.CalculatedFields.Add(this.fldGroupID);
			this.CalculatedFields.Add(this.fldSubGroup);
			this.CalculatedFields.Add(this.fldName2);
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Bottom = 0.5511811F;
			this.PageSettings.Margins.Left = 0.5905512F;
			this.PageSettings.Margins.Right = 0.5905512F;
			this.PageSettings.Margins.Top = 0.3937007F;
			this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
			this.PageSettings.PaperHeight = 11.69291F;
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.267716F;
			this.PrintWidth = 7.093701F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderDokument);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterDokument);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-si" +
						"ze: 10pt; color: Black; ddo-char-set: 186", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
						"lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPriceBeforeDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceBeforeDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeadingText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAdvanceHeadingText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblR1HeadingText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtpHeadingText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentCreator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentCreatorBlank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLeftSignature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRightSignature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgQRCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantityZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceBeforeDiscountZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscountZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmountZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaxZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencyZ)).EndInit();
		}

		#endregion

		private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblName;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblQuantity;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtQuantity;
		private GrapeCity.ActiveReports.Data.Field fldName;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtName;
		/// <summary>
		/// Groups on fldGroupID (the ID field), repeats on every page and keeps its content
		/// together, which is why the header handler runs more than once per invoice.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeaderDokument;
		private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooterDokument;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupBottom;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupFooterDok;
		private GrapeCity.ActiveReports.Data.Field fldGroup;
		/// <summary>
		/// Calculated field equal to ID; it is the group key of the document header.
		/// </summary>
		private GrapeCity.ActiveReports.Data.Field fldGroupID;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtUnit;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblRb;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblUnit;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblPriceBeforeDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRb;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPriceBeforeDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDiscount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblHeadingText;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAdvanceHeadingText;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblR1HeadingText;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblOtpHeadingText;
		/// <summary>
		/// Shows "{PageNumber} / {PageCount}" in the page footer.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.ReportInfo reportInfoPages;
		private GrapeCity.ActiveReports.Data.Field fldSubGroup;
		private GrapeCity.ActiveReports.Data.Field fldName2;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptCustomer;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPrice;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTax;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblPrice;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblTax;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineItem;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptRecapitulation;
		private GrapeCity.ActiveReports.SectionReportModel.Shape shapeItemHeader;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptGeneralData;
		private GrapeCity.ActiveReports.SectionReportModel.RichTextBox txtUpperNote;
		private GrapeCity.ActiveReports.SectionReportModel.RichTextBox txtLowerNote;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptTaxRecapitulation;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptAdvanceRecapitulation;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDocumentCreator;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDocumentCreatorBlank;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineDocumentCreator;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblMP;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptGeneralData2;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptGeneralData3;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineLeftSignature;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLeftSignature;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineRightSignature;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRightSignature;
		private GrapeCity.ActiveReports.SectionReportModel.Picture imgQRCode;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptRateWeightRecapitulation;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblTag;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTag;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDescription;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineItemDescription;
		private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptPaymentRecapitulation;
		/// <summary>
		/// Extra-currency row; price and amount boxes in it compute their value times FaktorZ,
		/// while quantity, discount and tax repeat the plain fields.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtQuantityZ;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPriceBeforeDiscountZ;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDiscountZ;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPriceZ;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountZ;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTaxZ;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineNameVertical;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblCurrency;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrency;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyZ;
		/// <summary>
		/// Disabled by default; SetInitLayout enables it from IsLowerNoteOnNewPage.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.PageBreak pageBreakLowerNote;
	}
}
