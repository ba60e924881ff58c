/*
 * Builds a printable material list as an ActiveReports section report, grouped by a group ID, with
 * one line per material row and optional per-group and grand price totals. The constructor builds
 * the designer layout and then wires the event handlers. PageSettingsChanged applies fonts, line
 * weights, fixed column widths and number formats, and InitLayout stretches the frame lines to
 * PrintWidth. While rendering, each group header format picks the visible header columns from the
 * current row's fields and lays them out right to left. Detail rows and both footers then copy
 * those label positions, so a group header must format before its details and footer.
 */
using System;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList {
	/// <summary>
	/// Settings, Util, PrintWidth and GetCalculatedField are inherited members; every layout value
	/// below is in inches.
	/// </summary>
	public class RptMaterialList : RptMain {
		#region Controls

		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private GroupHeader groupHeaderDok;
		private GroupFooter groupFooterDok;
		private CrossSectionLine linePageLeft;
		private Line linePageTop;
		private Shape shapeHeading;
		private CrossSectionLine linePageRight;
		private Line linePageBottom;
		private Line linePageFooterTop;
		private Line linePageFooterPages;
		private Line linePageFooterDate;
		private Label lblHeading;
		private TextBox txtCompany;
		private TextBox txtCustomer;
		private Line lineGroupHeaderBottom;
		private TextBox txtObject;
		private Line lineItem;
		private ReportInfo reportInfoPages;
		private ReportInfo reportInfoDate;
		private GrapeCity.ActiveReports.Data.Field fldCompany;
		private Line linePageTopLeft;
		private GrapeCity.ActiveReports.Data.Field fldGroupID;
		private TextBox txtPnRnInfo;
		private GrapeCity.ActiveReports.Data.Field fldHeading;
		private TextBox lblGeneralData;
		private Line lineGroupFooterDok;
		private TextBox txtGroup;
		private GrapeCity.ActiveReports.Data.Field fldGroup;
		private Label lblCode;
		private Label lblMaterial;
		private Label lblQuantityBrutto;
		private Label lblUnit;
		private Label lblPackage;
		private Label lblNumBars;
		private Label lblPrice;
		private Label lblAmountNetto;
		private Label lblAmountBrutto;
		private TextBox txtCode;
		private TextBox txtMaterial;
		private TextBox txtQuantity;
		private TextBox txtUnit;
		private TextBox txtPackage;
		private TextBox txtNumBars;
		private TextBox txtPrice;
		private TextBox txtAmountNetto;
		private TextBox txtAmountBrutto;
		private Line lineGroupTop;
		private Line lineGroupBottom;
		private Label lblGroupSum;
		private TextBox txtSumAmountBrutto;
		private TextBox txtSumAmountNetto;
		private TextBox txtDocs;
		private ReportHeader reportHeader;
		private ReportFooter reportFooter;
		private Label lblFooterSum;
		private TextBox txtFooterSumAmountBrutto;
		private TextBox txtFooterSumAmountNetto;
		private Line lineFooterSum;
		private Label lblQuantity;
		private TextBox txtQuantityNetto;
		private Label lblNomWidth;
		private Label lblPieces;
		private Label lblCcm;
		private Label lblQuantityNetto;
		private Label lblDimension;
		private TextBox txtDimension;
		private TextBox txtQuantityBrutto;
		private TextBox txtCcm;
		private TextBox txtPieces;
		private TextBox txtNomWidth;
		private GrapeCity.ActiveReports.Data.Field fldDimension;
		private GrapeCity.ActiveReports.Data.Field fldNomWidth;
		private Label lblGroupSumCcm;
		private TextBox txtSumCcm;
		private GrapeCity.ActiveReports.Data.Field fldCcm;
		private Line lineItemTop;

		#endregion
		#region Properties

		/// <summary>
		/// Half-millimetre gap placed to the right of a header column, and added only when that
		/// column is visible, so hidden columns leave no gap.
		/// </summary>
		private float LblSpace { get; set; } = Utils.Utils.MmToInches(0.5f);

		/// <summary>
		/// Defaults only; PageSettingsChanged recreates every font so that each one picks up the
		/// current AppSettings.FontName.
		/// </summary>
		private Font LblFont { get; set; } = new Font(AppSettings.FontName, 10.5f, FontStyle.Bold | FontStyle.Italic);
		private Font LblSumFont { get; set; } = new Font(AppSettings.FontName, 9f, FontStyle.Bold | FontStyle.Italic);
		private Font TxtFont { get; set; } = new Font(AppSettings.FontName, 9f, FontStyle.Regular);
		private Font TxtGroupFont { get; set; } = new Font(AppSettings.FontName, 12f, FontStyle.Bold);
		private Font LblHeadingFont { get; set; } = new Font(AppSettings.FontName, 10f, FontStyle.Bold);
		private Font LblCompanyNameFont { get; set; } = new Font(AppSettings.FontName, 12f, FontStyle.Bold);

		/// <summary>
		/// Weight that PageSettingsChanged gives the page frame and footer divider lines; the
		/// designer draws them at 1.
		/// </summary>
		private float MainLineWeight { get; set; } = 2f;

		/// <summary>
		/// Fixed column widths converted from centimetres or millimetres; SetGroupLabels assigns
		/// them to visible columns and width 0 to hidden ones.
		/// </summary>
		private float TxtPriceAmountSize { get; set; } = Utils.Utils.CmToInches(1.7f);
		private float TxtQuantitySize { get; set; } = Utils.Utils.CmToInches(1.5f);
		private float TxtDimensionSize { get; set; } = Utils.Utils.CmToInches(2f);
		private float TxtCcmSize { get; set; } = Utils.Utils.CmToInches(2f);
		private float TxtNomWidthSize { get; set; } = Utils.Utils.CmToInches(2f);
		private float TxtPiecesSize { get; set; } = Utils.Utils.CmToInches(1f);
		private float TxtNumBarsSize { get; set; } = Utils.Utils.MmToInches(10f);
		private float TxtPackageSize { get; set; } = Utils.Utils.MmToInches(15f);
		private float TxtCodeSize { get; set; } = Utils.Utils.CmToInches(3.5f);
		private float TxtUnitSize { get; set; } = Utils.Utils.CmToInches(1f);

		#endregion
		#region Public Methods

		/// <summary>
		/// InitializeComponent must run first, because Init subscribes to the Format events of the
		/// sections it creates.
		/// </summary>
		public RptMaterialList(ReportSettings pSettings) : base(pSettings) {
			InitializeComponent();

			Init();
		}
		
		#endregion
		#region Private / Protected Methods
		
		private void Init() {
			this.ReportStart += new EventHandler(RptReportStart);
			
			this.FetchData += new FetchEventHandler(RptFetchData);
			
			groupHeaderDok.Format += new EventHandler(GroupHeaderFormat);
			detail.Format += new EventHandler(DetailFormat);
			groupFooterDok.Format += new EventHandler(GroupFooterFormat);
			reportFooter.Format += new EventHandler(ReportFooterFormat);
			pageHeader.Format += new EventHandler(PageHeaderFormat);
		}

		private void InitLayout() {
			linePageRight.Left = PrintWidth;

			lineItem.Width = PrintWidth;

			lineGroupHeaderBottom.Width = PrintWidth;
			lineGroupBottom.Width = PrintWidth;
			lineGroupTop.Width = PrintWidth;
			lineGroupFooterDok.Width = PrintWidth;

			linePageFooterTop.Width = PrintWidth;
			linePageBottom.Width = PrintWidth;

			linePageTopLeft.Left = PrintWidth - linePageTopLeft.Width;

			lblHeading.Left = linePageTopLeft.Left - lblHeading.Width;
			shapeHeading.Left = linePageTopLeft.Left - shapeHeading.Width;
			linePageTop.Width = PrintWidth - lblHeading.Width - linePageTopLeft.Width;
			
			// The page-count box sits on the right edge and the date box sits to its left; each
			// vertical divider follows the left edge of its box.
			reportInfoPages.Left = PrintWidth - reportInfoPages.Width;
			reportInfoDate.Left = reportInfoPages.Left - reportInfoDate.Width;
			linePageFooterPages.Left = reportInfoPages.Left;
			linePageFooterDate.Left = reportInfoDate.Left;

			txtCompany.Width = linePageTop.Width;

			// Header text rows are 4 mm narrower than the print width.
			txtDocs.Width = PrintWidth - Utils.Utils.MmToInches(4);
			txtCustomer.Width = txtDocs.Width;
			txtObject.Width = txtDocs.Width;
			
			lblGeneralData.Width = PrintWidth;

			txtGroup.Width = txtCustomer.Width;
		}
		
		/// <summary>
		/// An orientation change only re-runs the frame layout; fonts, column widths and formats
		/// keep the values set by PageSettingsChanged.
		/// </summary>
		public override void PageOrientationChanged(GrapeCity.ActiveReports.Document.Section.PageOrientation pPageOrientation) {
			InitLayout();
		}
		
		/// <summary>
		/// Recreates the fonts, thickens the frame lines, lays out the frame, and then fixes the
		/// column widths, fonts and formats that the per-group layout starts from.
		/// </summary>
		public override void PageSettingsChanged(PageSettings pPageSettings) {
			LblFont = new Font(AppSettings.FontName, 10.5f, FontStyle.Bold | FontStyle.Italic);
			LblSumFont = new Font(AppSettings.FontName, 9f, FontStyle.Bold | FontStyle.Italic);
			TxtFont = new Font(AppSettings.FontName, 9f, FontStyle.Regular);
			TxtGroupFont = new Font(AppSettings.FontName, 12f, FontStyle.Bold);
			LblHeadingFont = new Font(AppSettings.FontName, 10f, FontStyle.Bold);
			LblCompanyNameFont = new Font(AppSettings.FontName, 12f, FontStyle.Bold);

			linePageRight.LineWeight = MainLineWeight;
			lineGroupHeaderBottom.LineWeight = MainLineWeight;
			linePageFooterTop.LineWeight = MainLineWeight;
			linePageBottom.LineWeight = MainLineWeight;
			linePageTopLeft.LineWeight = MainLineWeight;
			linePageTop.LineWeight = MainLineWeight;
			linePageFooterPages.LineWeight = MainLineWeight;
			linePageFooterDate.LineWeight = MainLineWeight;
			linePageLeft.LineWeight = MainLineWeight;
			linePageFooterTop.LineWeight = MainLineWeight;

			InitLayout();

			// Value boxes copy the label widths so values sit under their headers, and the group
			// and grand sums copy the item widths so totals line up with the amounts.
			lblAmountBrutto.Width = TxtPriceAmountSize;
			lblAmountNetto.Width = TxtPriceAmountSize;
			lblPrice.Width = TxtPriceAmountSize;
			
			txtAmountBrutto.Width = TxtPriceAmountSize;
			txtAmountNetto.Width = TxtPriceAmountSize;
			txtPrice.Width = TxtPriceAmountSize;

			txtSumAmountBrutto.Width = txtAmountBrutto.Width;
			txtSumAmountNetto.Width = txtAmountNetto.Width;

			txtFooterSumAmountBrutto.Width = txtSumAmountBrutto.Width;
			txtFooterSumAmountNetto.Width = txtSumAmountNetto.Width;

			lblQuantity.Width = TxtQuantitySize;
			lblQuantityBrutto.Width = TxtQuantitySize;
			lblQuantityNetto.Width = TxtQuantitySize;

			txtQuantity.Width = lblQuantity.Width;
			txtQuantityBrutto.Width = lblQuantityBrutto.Width;
			txtQuantityNetto.Width = lblQuantityNetto.Width;

			lblDimension.Width = TxtDimensionSize;

			txtDimension.Width = lblDimension.Width;

			lblCcm.Width = TxtCcmSize;

			txtCcm.Width = lblCcm.Width;

			lblNomWidth.Width = TxtNomWidthSize;

			txtNomWidth.Width = lblNomWidth.Width;

			lblPieces.Width = TxtPiecesSize;

			txtPieces.Width = lblPieces.Width;

			lblCode.Width = TxtCodeSize;

			txtCode.Width = lblCode.Width;
			
			// Sum captions use a smaller bold italic font than the column headers, and the group
			// name is set larger than the row text.
			lblGroupSum.Font = LblSumFont;
			lblFooterSum.Font = LblSumFont;
			lblGroupSumCcm.Font = LblSumFont;

			lblAmountBrutto.Font = LblFont;
			lblAmountNetto.Font = LblFont;
			lblPrice.Font = LblFont;
			lblNumBars.Font = LblFont;
			lblPackage.Font = LblFont;
			lblUnit.Font = LblFont;
			lblQuantityBrutto.Font = LblFont;
			lblMaterial.Font = LblFont;
			lblCode.Font = LblFont;
			lblQuantity.Font = LblFont;
			lblNomWidth.Font = LblFont;
			lblQuantityNetto.Font = LblFont;
			lblDimension.Font = LblFont;
			lblPieces.Font = LblFont;
			lblCcm.Font = LblFont;

			txtAmountBrutto.Font = TxtFont;
			txtAmountNetto.Font = TxtFont;
			txtPrice.Font = TxtFont;
			txtNumBars.Font = TxtFont;
			txtPackage.Font = TxtFont;
			txtUnit.Font = TxtFont;
			txtQuantity.Font = TxtFont;
			txtQuantityNetto.Font = TxtFont;
			txtMaterial.Font = TxtFont;
			txtCode.Font = TxtFont;
			txtSumAmountBrutto.Font = TxtFont;
			txtSumAmountNetto.Font = TxtFont;
			txtSumCcm.Font = TxtFont;
			txtFooterSumAmountBrutto.Font = TxtFont;
			txtFooterSumAmountNetto.Font = TxtFont;
			txtGroup.Font = TxtGroupFont;
			txtNomWidth.Font = TxtFont;
			txtQuantityNetto.Font = TxtFont;
			txtDimension.Font = TxtFont;
			txtPieces.Font = TxtFont;
			txtCcm.Font = TxtFont;
			txtDocs.Font = TxtFont;
			txtObject.Font = TxtFont;
			txtCustomer.Font = TxtFont;

			lblHeading.Font = LblHeadingFont;

			txtCompany.Font = LblCompanyNameFont;

			// The first pattern gives two decimals with thousands grouping, the nominal width is a
			// whole number followed by " cm", and the cubic total shows four decimals followed by
			// " m3". Controls that are not TextBoxes are skipped.
			SetControl("###,##0.00",
				txtAmountBrutto, txtAmountNetto, txtPrice, txtPackage, txtQuantity, txtQuantityNetto, txtQuantityBrutto,
				txtSumAmountBrutto, txtSumAmountNetto, txtFooterSumAmountBrutto, txtFooterSumAmountNetto);
			SetControl("####0 cm", txtNomWidth);
			SetControl("###,##0.0000 m3", txtSumCcm);

			// Unless the PrintPrices setting reads as true, both footers are hidden, so neither
			// group sums nor grand totals are printed.
			if (!Settings.Get("PrintPrices", SettingType.Variable).ToBool(false)) {
				groupFooterDok.Visible = false;
				reportFooter.Visible = false;
			}
		}

		/// <summary>
		/// Runs on every group header format, including headers repeated on a new page, and reads
		/// the Fields of the current row. The visibility steps run in sequence and later steps
		/// override earlier ones, so their order decides the result. The positioning chain at the
		/// end then relies on hidden columns having width 0.
		/// </summary>
		private void SetGroupLabels() {
			// These columns are reset to visible first, so hiding done for a previous group does
			// not carry over.
			SetControl(TxtQuantitySize, true, lblQuantity);
			SetControl(TxtUnitSize, true, lblUnit);
			SetControl(TxtDimensionSize, true, lblDimension);
			SetControl(TxtNumBarsSize, true, lblNumBars);

			if (!Settings.Get("PrintPrices", SettingType.Variable).ToBool(false)) {
				SetControl(0, false, lblAmountBrutto, lblAmountNetto, lblPrice);
			}
			// With prices on but netto prices off, only the netto amount column is dropped, and
			// price and brutto amount stay.
			if (Settings.Get("PrintPrices", SettingType.Variable).ToBool(false) && !Settings.Get("PrintNettoPrices", SettingType.Variable).ToBool(false)) {
				SetControl(0, false, lblAmountNetto);
			}

			// If NumBars converts to -1, which is the fallback passed to ToInt, the bars column is
			// hidden.
			if (Fields["NumBars"].Value.ToInt(-1, true).Equals(-1)) {
				SetControl(0, false, lblNumBars);
			} else {
				SetControl(TxtNumBarsSize, true, lblNumBars);
			}

			// Dimension shows only if the group name does not end with either suffix and the value
			// is neither empty nor the text NULL in any letter case.
			if (!Fields["GroupName"].Value.ToStr("").EndsWith("kvadratura") && !Fields["GroupName"].Value.ToStr("").EndsWith("sastavnica") && !Utils.Utils.IsEmpty(Fields["Dimension"].Value.ToStr("")) && !Fields["Dimension"].Value.ToStr("").ToUpper().Equals("NULL")) {
				SetControl(TxtDimensionSize, true, lblDimension);
			} else {
				SetControl(0, false, lblDimension);
			}

			if (Fields["Package"].Value.ToInt(-1, true).Equals(-1)) {
				SetControl(0, false, lblPackage);
			} else {
				SetControl(TxtPackageSize, true, lblPackage);
			}
			
			// The quantity columns follow the group name. "Profili" shows netto only. "Aluminij"
			// first gets plain quantity from the else branch, and the next block replaces it with
			// netto and brutto. Every other name keeps plain quantity, and brutto and netto are
			// hidden.
			if (Fields["GroupName"].Value.ToStr("").Equals("Profili")) {
				SetControl(TxtQuantitySize, true, lblQuantityNetto);
				SetControl(0, false, lblQuantity);
			} else {
				SetControl(TxtQuantitySize, true, lblQuantity);
			}

			if (Fields["GroupName"].Value.ToStr("").Equals("Aluminij")) {
				SetControl(TxtQuantitySize, true, lblQuantityNetto, lblQuantityBrutto);
				SetControl(0, false, lblQuantity);
			}
			else {
				SetControl(0, false, lblQuantityBrutto);
			}
			
			if (!Fields["GroupName"].Value.ToStr("").Equals("Aluminij") && !Fields["GroupName"].Value.ToStr("").Equals("Profili")) {
				SetControl(0, false, lblQuantityNetto);
			}
			
			// For "Profili - DRVO", netto is already hidden by the previous block, so this leaves
			// cubic volume, pieces and nominal width as the only quantity-type columns.
			if (Fields["GroupName"].Value.ToStr("").Equals("Profili - DRVO")) {
				SetControl(TxtCcmSize, true, lblCcm);
				SetControl(TxtPiecesSize, true, lblPieces);
				SetControl(TxtNomWidthSize, true, lblNomWidth);
				SetControl(0, false, lblQuantity, lblUnit, lblDimension, lblNumBars);
			}
			else {
				SetControl(0f, false, lblNomWidth, lblPieces, lblCcm);
			}

			// Columns are placed from the right edge leftwards, each starting its own width plus
			// an optional gap left of its neighbour. Example with prices on and netto off: brutto
			// gets 7.09375 - 0.07874 - 0.669291 = 6.345719, and netto (width 0, hidden) stays at
			// 6.345719. Price then gets 6.345719 - 0.669291 - 0.019685 = 5.656743.
			lblAmountBrutto.Left = PrintWidth - (lblAmountBrutto.Visible ? Utils.Utils.MmToInches(2) : 0) - lblAmountBrutto.Width;
			lblAmountNetto.Left = lblAmountBrutto.Left - lblAmountNetto.Width - (lblAmountNetto.Visible ? LblSpace : 0);
			lblPrice.Left = lblAmountNetto.Left - lblPrice.Width - (lblPrice.Visible ? LblSpace : 0);
			lblDimension.Left = lblPrice.Left - lblDimension.Width - (lblDimension.Visible ? LblSpace : 0);
			lblNumBars.Left = lblDimension.Left - lblNumBars.Width - (lblNumBars.Visible ? LblSpace : 0);
			lblPackage.Left = lblNumBars.Left - lblPackage.Width - (lblPackage.Visible ? LblSpace : 0);
			lblUnit.Left = lblPackage.Left - lblUnit.Width - (lblUnit.Visible ? LblSpace : 0);

			// The quantity columns continue the same chain, and the wood-specific columns sit
			// furthest left.
			lblQuantityBrutto.Left = lblUnit.Left - lblQuantityBrutto.Width - (lblQuantityBrutto.Visible ? LblSpace : 0);
			lblQuantityNetto.Left = lblQuantityBrutto.Left - lblQuantityNetto.Width - (lblQuantityNetto.Visible ? LblSpace : 0);
			lblQuantity.Left = lblQuantityNetto.Left - lblQuantity.Width - (lblQuantity.Visible ? LblSpace : 0);

			lblCcm.Left = lblQuantity.Left - lblCcm.Width - (lblCcm.Visible ? LblSpace : 0);
			lblPieces.Left = lblCcm.Left - lblPieces.Width - (lblPieces.Visible ? LblSpace : 0);
			lblNomWidth.Left = lblPieces.Left - lblNomWidth.Width - (lblNomWidth.Visible ? LblSpace : 0);

			// Material fills the space from Code to the leftmost visible numeric column: nominal
			// width if shown, otherwise plain quantity, otherwise netto quantity.
			lblMaterial.Left = lblCode.Left + lblCode.Width + LblSpace;
			lblMaterial.Width = ((lblNomWidth.Visible ? lblNomWidth.Left : (lblQuantity.Visible ? lblQuantity.Left : lblQuantityNetto.Left))) - lblCode.Left - lblCode.Width - LblSpace;
		}

		/// <summary>
		/// Runs for every detail row and copies each label's position, width and visibility onto
		/// its value box. It therefore shows whatever layout the most recent group header computed.
		/// txtCode keeps the width set in PageSettingsChanged.
		/// </summary>
		private void SetGroupTextBoxes() {
			txtAmountBrutto.Left = lblAmountBrutto.Left;
			txtAmountNetto.Left = lblAmountNetto.Left;
			txtPrice.Left = lblPrice.Left;

			txtDimension.Left = lblDimension.Left;

			txtNumBars.Left = lblNumBars.Left;
			txtPackage.Left = lblPackage.Left;
			txtUnit.Left = lblUnit.Left;
			txtQuantityNetto.Left = lblQuantityNetto.Left;
			txtQuantityBrutto.Left = lblQuantityBrutto.Left;
			txtQuantity.Left = lblQuantity.Left;

			txtCcm.Left = lblCcm.Left;
			txtPieces.Left = lblPieces.Left;
			txtNomWidth.Left = lblNomWidth.Left;

			txtMaterial.Left = lblMaterial.Left;

			txtAmountBrutto.Width = lblAmountBrutto.Width;
			txtAmountNetto.Width = lblAmountNetto.Width;
			txtPrice.Width = lblPrice.Width;

			txtDimension.Width = lblDimension.Width;

			txtNumBars.Width = lblNumBars.Width;
			txtPackage.Width = lblPackage.Width;
			txtUnit.Width = lblUnit.Width;
			txtQuantityNetto.Width = lblQuantityNetto.Width;
			txtQuantityBrutto.Width = lblQuantityBrutto.Width;
			txtQuantity.Width = lblQuantity.Width;

			txtCcm.Width = lblCcm.Width;
			txtPieces.Width = lblPieces.Width;
			txtNomWidth.Width = lblNomWidth.Width;

			txtMaterial.Width = lblMaterial.Width;

			txtAmountBrutto.Visible = lblAmountBrutto.Visible;
			txtAmountNetto.Visible = lblAmountNetto.Visible;
			txtPrice.Visible = lblPrice.Visible;

			txtDimension.Visible = lblDimension.Visible;

			txtNumBars.Visible = lblNumBars.Visible;
			txtPackage.Visible = lblPackage.Visible;
			txtUnit.Visible = lblUnit.Visible;

			txtQuantityBrutto.Visible = lblQuantityBrutto.Visible;
			txtQuantityNetto.Visible = lblQuantityNetto.Visible;
			txtQuantity.Visible = lblQuantity.Visible;

			txtCcm.Visible = lblCcm.Visible;
			txtPieces.Visible = lblPieces.Visible;
			txtNomWidth.Visible = lblNomWidth.Visible;

			txtMaterial.Visible = lblMaterial.Visible;
		}

		/// <summary>
		/// Sets visibility and width together; hidden controls get width 0 so that they take no
		/// space in the header chain.
		/// </summary>
		private void SetControl(float pWidth, bool pVisible, params ARControl[] pControls) {
			if (pControls == null || pControls.Length == 0) {
				return;
			}

			foreach (ARControl control in pControls) {
				control.Visible = pVisible;
				control.Width = pWidth;
			}
		}

		/// <summary>
		/// Sets the output format on TextBoxes only; a null or empty list does nothing.
		/// </summary>
		private void SetControl(string pFormat, params ARControl[] pControls) {
			if (pControls == null || pControls.Length == 0) {
				return;
			}

			foreach (ARControl control in pControls) {
				if (control is TextBox) {
					((TextBox) control).OutputFormat = pFormat;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#endregion
		#region Events

		#region Report

		/// <summary>
		/// Util must be assigned before the heading translation is looked up. Company replaces the
		/// designer text, while customer, object and documents are appended to their caption text.
		/// With GroupNewPage on, each group starts on a fresh page.
		/// </summary>
		private void RptReportStart(object sender, EventArgs e) {
			Util = ReportUtil.ReportStart(this, "RptMaterialList", Settings, false);

			txtCompany.Text = GetCalculatedField<string>("Company");
			txtCustomer.Text += GetCalculatedField<string>("Customer");
			txtObject.Text += GetCalculatedField<string>("Object");
			txtDocs.Text += GetCalculatedField<string>("Documents");

			groupHeaderDok.NewPage = Settings.Get("GroupNewPage", SettingType.Variable).ToBool(false) ? NewPage.Before : NewPage.None;

			lblHeading.Text = Util.GetTranslation("RptMaterialList_lblHeading", "");
		}

		#endregion
		#region Report Sections

		/// <summary>
		/// With MaterialUspCode on and a non-empty CodeUsp, that code is added on a second line
		/// under Code for the row being fetched.
		/// </summary>
		private void RptFetchData(object sender, FetchEventArgs eArgs) {
			if (Settings.Get("MaterialUspCode", SettingType.Variable).ToBool(false) && !Fields["CodeUsp"].Value.ToStr("").IsEmpty()) {
				Fields["Code"].Value += Environment.NewLine + Fields["CodeUsp"].Value.ToStr("");
			}
		}

		#endregion
		#region Sections

		private void GroupHeaderFormat(object sender, EventArgs e) {
			SetGroupLabels();
		}

		private void DetailFormat(object sender, EventArgs e) {
			SetGroupTextBoxes();
		}

		/// <summary>
		/// The netto sum follows only PrintNettoPrices. The caption goes to the first visible box
		/// among bars and package; otherwise it goes under cubic volume when that column shows and
		/// the netto sum is hidden, and under unit in every other case.
		/// </summary>
		private void GroupFooterFormat(object sender, EventArgs e) {
			txtSumAmountNetto.Visible = Settings.Get("PrintNettoPrices", SettingType.Variable).ToBool(false);

			lblGroupSum.Left = txtNumBars.Visible ? txtNumBars.Left : (txtPackage.Visible ? txtPackage.Left : (lblCcm.Visible && !txtSumAmountNetto.Visible ? lblCcm.Left : txtUnit.Left));

			txtSumAmountBrutto.Left = txtAmountBrutto.Left;
			txtSumAmountNetto.Left = txtAmountNetto.Left;
			
			lblGroupSumCcm.Left = lblGroupSum.Left;
			// The cubic total is right-aligned with the brutto sum: left = brutto left + brutto
			// width - the cubic box's own width.
			txtSumCcm.Left = txtSumAmountBrutto.Left + txtSumAmountBrutto.Width - txtSumCcm.Width;
			
			// Groups that show cubic volume need a second sum line, so their footer is 1 cm tall
			// instead of 0.6 cm.
			if (lblCcm.Visible) {
				lblGroupSumCcm.Visible = true;
				txtSumCcm.Visible = true;
				groupFooterDok.Height = Utils.Utils.CmToInches(1);
			}
			else {
				lblGroupSumCcm.Visible = false;
				txtSumCcm.Visible = false;
				groupFooterDok.Height = Utils.Utils.CmToInches(0.6f);
			}
			
		}

		/// <summary>
		/// Reuses the positions left by the last group footer. The line width is PrintWidth minus
		/// the caption's left edge, so recomputing Left returns that same edge and the line runs
		/// from the caption to the right margin.
		/// </summary>
		private void ReportFooterFormat(object sender, EventArgs e) {
			lblFooterSum.Left = lblGroupSum.Left;
			txtFooterSumAmountBrutto.Left = txtSumAmountBrutto.Left;
			txtFooterSumAmountNetto.Left = txtSumAmountNetto.Left;

			lineFooterSum.Width = PrintWidth - lblFooterSum.Left;
			lineFooterSum.Left = PrintWidth - lineFooterSum.Size.Width;
		}

		/// <summary>
		/// From page 2 onward, customer and object are hidden and the header shrinks by their
		/// heights plus 5 mm. Checking Visible makes this happen only once, because the hidden
		/// state persists across later pages.
		/// </summary>
		private void PageHeaderFormat(object sender, EventArgs e) {
			if (PageNumber > 1 && txtObject.Visible) {
				txtObject.Visible = false;
				txtCustomer.Visible = false;

				pageHeader.Height = pageHeader.Height - txtObject.Height - txtCustomer.Height - Utils.Utils.MmToInches(5);
			}
		}

		#endregion

		#endregion
		#region Designer

		/// <summary>
		/// Designer setup for the sections, controls and calculated fields on A4 portrait. The
		/// group header breaks on fldGroupID, repeats on every page and keeps its first detail row
		/// with it. Group sums are SubTotals per group, and footer sums are GrandTotals.
		/// fldDimension becomes empty when Dimension is "EMPTY", and fldNomWidth is Quantity times
		/// 100. fldCcm drops the last three characters of Dimension, then trims and parses the rest
		/// as a double.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptMaterialList));
			pageHeader = new PageHeader();
			linePageTop = new Line();
			shapeHeading = new Shape();
			lblHeading = new Label();
			txtCompany = new TextBox();
			linePageTopLeft = new Line();
			linePageRight = new CrossSectionLine();
			linePageLeft = new CrossSectionLine();
			txtCustomer = new TextBox();
			txtObject = new TextBox();
			txtDocs = new TextBox();
			detail = new Detail();
			lineItem = new Line();
			txtCode = new TextBox();
			txtMaterial = new TextBox();
			txtQuantity = new TextBox();
			txtUnit = new TextBox();
			txtPackage = new TextBox();
			txtNumBars = new TextBox();
			txtPrice = new TextBox();
			txtAmountNetto = new TextBox();
			txtAmountBrutto = new TextBox();
			txtQuantityNetto = new TextBox();
			txtDimension = new TextBox();
			txtQuantityBrutto = new TextBox();
			txtCcm = new TextBox();
			txtPieces = new TextBox();
			txtNomWidth = new TextBox();
			lineItemTop = new Line();
			pageFooter = new PageFooter();
			linePageFooterTop = new Line();
			linePageFooterPages = new Line();
			linePageFooterDate = new Line();
			reportInfoPages = new ReportInfo();
			reportInfoDate = new ReportInfo();
			txtPnRnInfo = new TextBox();
			linePageBottom = new Line();
			groupHeaderDok = new GroupHeader();
			lineGroupHeaderBottom = new Line();
			txtGroup = new TextBox();
			lblCode = new Label();
			lblMaterial = new Label();
			lblQuantityBrutto = new Label();
			lblUnit = new Label();
			lblPackage = new Label();
			lblNumBars = new Label();
			lblPrice = new Label();
			lblAmountNetto = new Label();
			lblAmountBrutto = new Label();
			lineGroupTop = new Line();
			lineGroupBottom = new Line();
			lblQuantity = new Label();
			lblNomWidth = new Label();
			lblPieces = new Label();
			lblCcm = new Label();
			lblQuantityNetto = new Label();
			lblDimension = new Label();
			groupFooterDok = new GroupFooter();
			lblGeneralData = new TextBox();
			lineGroupFooterDok = new Line();
			lblGroupSum = new Label();
			txtSumAmountBrutto = new TextBox();
			txtSumAmountNetto = new TextBox();
			lblGroupSumCcm = new Label();
			txtSumCcm = new TextBox();
			fldCompany = new GrapeCity.ActiveReports.Data.Field();
			fldGroupID = new GrapeCity.ActiveReports.Data.Field();
			fldHeading = new GrapeCity.ActiveReports.Data.Field();
			fldGroup = new GrapeCity.ActiveReports.Data.Field();
			reportHeader = new ReportHeader();
			reportFooter = new ReportFooter();
			lblFooterSum = new Label();
			txtFooterSumAmountBrutto = new TextBox();
			txtFooterSumAmountNetto = new TextBox();
			lineFooterSum = new Line();
			fldDimension = new GrapeCity.ActiveReports.Data.Field();
			fldNomWidth = new GrapeCity.ActiveReports.Data.Field();
			fldCcm = new GrapeCity.ActiveReports.Data.Field();
			((System.ComponentModel.ISupportInitialize) lblHeading).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCompany).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCustomer).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtObject).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtDocs).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCode).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtMaterial).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtQuantity).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtUnit).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPackage).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtNumBars).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPrice).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAmountNetto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAmountBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtQuantityNetto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtDimension).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtQuantityBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCcm).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPieces).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtNomWidth).BeginInit();
			((System.ComponentModel.ISupportInitialize) reportInfoPages).BeginInit();
			((System.ComponentModel.ISupportInitialize) reportInfoDate).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPnRnInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtGroup).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblCode).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblMaterial).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblQuantityBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblUnit).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblPackage).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblNumBars).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblPrice).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblAmountNetto).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblAmountBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblQuantity).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblNomWidth).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblPieces).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblCcm).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblQuantityNetto).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblDimension).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblGeneralData).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblGroupSum).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSumAmountBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSumAmountNetto).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblGroupSumCcm).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSumCcm).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblFooterSum).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtFooterSumAmountBrutto).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtFooterSumAmountNetto).BeginInit();

			// pageHeader
			pageHeader.Controls.AddRange(new ARControl[] {
				linePageTop, shapeHeading, lblHeading, txtCompany, linePageTopLeft, linePageRight, linePageLeft, txtCustomer, txtObject, txtDocs});
			pageHeader.Height = 1.022343f;
			pageHeader.Name = "pageHeader";

			// linePageTop
			linePageTop.Height = 0f;
			linePageTop.Left = 0f;
			linePageTop.LineWeight = 1f;
			linePageTop.Name = "linePageTop";
			linePageTop.Top = 0.2637796f;
			linePageTop.Width = 4.80315f;
			linePageTop.X1 = 0f;
			linePageTop.X2 = 4.80315f;
			linePageTop.Y1 = 0.2637796f;
			linePageTop.Y2 = 0.2637796f;

			// shapeHeading
			shapeHeading.Height = 0.2916667f;
			shapeHeading.Left = 4.80315f;
			shapeHeading.Name = "shapeHeading";
			shapeHeading.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10f, null, null, null, null);
			shapeHeading.Top = 0.1181102f;
			shapeHeading.Width = 2.051181f;

			// lblHeading
			lblHeading.Height = 0.2326772f;
			lblHeading.HyperLink = null;
			lblHeading.Left = 4.80315f;
			lblHeading.Name = "lblHeading";
			lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
			lblHeading.Text = "LISTA MATERIJALA";
			lblHeading.Top = 0.1456693f;
			lblHeading.Width = 2.047244f;

			// txtCompany
			txtCompany.Height = 0.2291667f;
			txtCompany.Left = 0f;
			txtCompany.Name = "txtCompany";
			txtCompany.Style = "font-family: Microsoft Sans Serif; font-size: 12pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
			txtCompany.Text = "BrareTix d.o.o.";
			txtCompany.Top = 0f;
			txtCompany.Width = 4.72441f;

			// linePageTopLeft
			linePageTopLeft.Height = 0f;
			linePageTopLeft.Left = 6.850394f;
			linePageTopLeft.LineWeight = 1f;
			linePageTopLeft.Name = "linePageTopLeft";
			linePageTopLeft.Top = 0.2637796f;
			linePageTopLeft.Width = 0.2401571f;
			linePageTopLeft.X1 = 6.850394f;
			linePageTopLeft.X2 = 7.090551f;
			linePageTopLeft.Y1 = 0.2637796f;
			linePageTopLeft.Y2 = 0.2637796f;

			// linePageRight
			linePageRight.Bottom = 0.5511484f;
			linePageRight.Left = 7.090551f;
			linePageRight.LineWeight = 1f;
			linePageRight.Name = "linePageRight";
			linePageRight.Top = 0.2598425f;

			// linePageLeft
			linePageLeft.Bottom = 0.5728347f;
			linePageLeft.Left = 0f;
			linePageLeft.LineWeight = 1f;
			linePageLeft.Name = "linePageLeft";
			linePageLeft.Top = 0.2598425f;

			// txtCustomer
			txtCustomer.Height = 0.1574803f;
			txtCustomer.Left = 0.07874016f;
			txtCustomer.Name = "txtCustomer";
			txtCustomer.Text = "{lblCustomer::Kupac: }";
			txtCustomer.Top = 0.65f;
			txtCustomer.Width = 6.884253f;

			// txtObject
			txtObject.Height = 0.1574803f;
			txtObject.Left = 0.07874016f;
			txtObject.Name = "txtObject";
			txtObject.Style = "vertical-align: top";
			txtObject.Text = "{lblObject::Objekt: }";
			txtObject.Top = 0.8240158f;
			txtObject.Width = 6.884252f;

			// txtDocs
			txtDocs.Height = 0.1574803f;
			txtDocs.Left = 0.07874016f;
			txtDocs.Name = "txtDocs";
			txtDocs.Text = "{lblDocs::Radni nalozi: }";
			txtDocs.Top = 0.4834646f;
			txtDocs.Width = 6.884253f;

			// detail
			detail.CanShrink = true;
			detail.Controls.AddRange(new ARControl[] {
				lineItem, txtCode, txtMaterial, txtQuantity, txtUnit, txtPackage, txtNumBars, txtPrice, txtAmountNetto, txtAmountBrutto,
				txtQuantityNetto, txtDimension, txtQuantityBrutto, txtCcm, txtPieces, txtNomWidth, lineItemTop});
			detail.Height = 0.2513123f;
			detail.KeepTogether = true;
			detail.Name = "detail";

			// lineItem
			lineItem.AnchorBottom = true;
			lineItem.Height = 0f;
			lineItem.Left = 0f;
			lineItem.LineColor = Color.Gray;
			lineItem.LineWeight = 0.2f;
			lineItem.Name = "lineItem";
			lineItem.Top = 0.2362205f;
			lineItem.Width = 7.090551f;
			lineItem.X1 = 0f;
			lineItem.X2 = 7.090551f;
			lineItem.Y1 = 0.2362205f;
			lineItem.Y2 = 0.2362205f;

			// txtCode
			txtCode.DataField = "Code";
			txtCode.Height = 0.1574803f;
			txtCode.Left = 0.07874016f;
			txtCode.Name = "txtCode";
			txtCode.Text = "Code";
			txtCode.Top = 0.03937008f;
			txtCode.Width = 0.1968504f;

			// txtMaterial
			txtMaterial.DataField = "NameT";
			txtMaterial.Height = 0.1574803f;
			txtMaterial.Left = 0.3251969f;
			txtMaterial.Name = "txtMaterial";
			txtMaterial.Text = "NameT";
			txtMaterial.Top = 0.03937008f;
			txtMaterial.Width = 0.1968504f;

			// txtQuantity
			txtQuantity.DataField = "Quantity";
			txtQuantity.Height = 0.1574803f;
			txtQuantity.Left = 2.476378f;
			txtQuantity.Name = "txtQuantity";
			txtQuantity.Style = "ddo-shrink-to-fit: none";
			txtQuantity.Text = "Quantity";
			txtQuantity.Top = 0.03937008f;
			txtQuantity.Width = 0.5748034f;

			// txtUnit
			txtUnit.DataField = "Unit";
			txtUnit.Height = 0.1574803f;
			txtUnit.Left = 3.094488f;
			txtUnit.Name = "txtUnit";
			txtUnit.Style = "ddo-shrink-to-fit: none";
			txtUnit.Text = "Unit";
			txtUnit.Top = 0.03937008f;
			txtUnit.Width = 0.393701f;

			// txtPackage
			txtPackage.DataField = "Package";
			txtPackage.Height = 0.1574803f;
			txtPackage.Left = 4.054725f;
			txtPackage.Name = "txtPackage";
			txtPackage.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtPackage.Text = "Package";
			txtPackage.Top = 0.03937008f;
			txtPackage.Width = 0.5905513f;

			// txtNumBars
			txtNumBars.DataField = "NumBars";
			txtNumBars.Height = 0.1574803f;
			txtNumBars.Left = 4.688977f;
			txtNumBars.Name = "txtNumBars";
			txtNumBars.Style = "text-align: center; ddo-shrink-to-fit: none";
			txtNumBars.Text = "Num bars";
			txtNumBars.Top = 0.03937008f;
			txtNumBars.Width = 0.3937005f;

			// txtPrice
			txtPrice.DataField = "Price";
			txtPrice.Height = 0.1574803f;
			txtPrice.Left = 5.122047f;
			txtPrice.Name = "txtPrice";
			txtPrice.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtPrice.Text = "Price";
			txtPrice.Top = 0.03937008f;
			txtPrice.Width = 0.5905513f;

			// txtAmountNetto
			txtAmountNetto.DataField = "Amount";
			txtAmountNetto.Height = 0.1574803f;
			txtAmountNetto.Left = 5.763386f;
			txtAmountNetto.Name = "txtAmountNetto";
			txtAmountNetto.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtAmountNetto.Text = "AmountN";
			txtAmountNetto.Top = 0.03937008f;
			txtAmountNetto.Width = 0.5905513f;

			// txtAmountBrutto
			txtAmountBrutto.DataField = "Amount2";
			txtAmountBrutto.Height = 0.1574803f;
			txtAmountBrutto.Left = 6.398426f;
			txtAmountBrutto.Name = "txtAmountBrutto";
			txtAmountBrutto.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtAmountBrutto.Text = "AmountB";
			txtAmountBrutto.Top = 0.03937008f;
			txtAmountBrutto.Width = 0.5905513f;

			// txtQuantityNetto
			txtQuantityNetto.DataField = "Quantity";
			txtQuantityNetto.Height = 0.1574803f;
			txtQuantityNetto.Left = 1.338583f;
			txtQuantityNetto.Name = "txtQuantityNetto";
			txtQuantityNetto.Style = "ddo-shrink-to-fit: none";
			txtQuantityNetto.Text = "Netto";
			txtQuantityNetto.Top = 0.03937008f;
			txtQuantityNetto.Width = 0.5905509f;

			// txtDimension
			txtDimension.DataField = "fldDimension";
			txtDimension.Height = 0.1574803f;
			txtDimension.Left = 3.574803f;
			txtDimension.Name = "txtDimension";
			txtDimension.Style = "ddo-shrink-to-fit: none";
			txtDimension.Text = "Dimension";
			txtDimension.Top = 0.03937008f;
			txtDimension.Width = 0.4370079f;

			// txtQuantityBrutto
			txtQuantityBrutto.DataField = "Quantity2";
			txtQuantityBrutto.Height = 0.1574803f;
			txtQuantityBrutto.Left = 1.968504f;
			txtQuantityBrutto.Name = "txtQuantityBrutto";
			txtQuantityBrutto.Style = "ddo-shrink-to-fit: none";
			txtQuantityBrutto.Text = "Brutto";
			txtQuantityBrutto.Top = 0.03937008f;
			txtQuantityBrutto.Width = 0.4803146f;

			// txtCcm
			txtCcm.DataField = "Dimension";
			txtCcm.Height = 0.1574803f;
			txtCcm.Left = 1.073622f;
			txtCcm.Name = "txtCcm";
			txtCcm.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtCcm.Text = "Kubikaža";
			txtCcm.Top = 0.03937008f;
			txtCcm.Width = 0.1968505f;

			// txtPieces
			txtPieces.DataField = "NumBars";
			txtPieces.Height = 0.1574803f;
			txtPieces.Left = 0.8196851f;
			txtPieces.Name = "txtPieces";
			txtPieces.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtPieces.Text = "Komada";
			txtPieces.Top = 0.03937008f;
			txtPieces.Width = 0.1968506f;

			// txtNomWidth
			txtNomWidth.DataField = "fldNomWidth";
			txtNomWidth.Height = 0.1574803f;
			txtNomWidth.Left = 0.5625985f;
			txtNomWidth.Name = "txtNomWidth";
			txtNomWidth.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtNomWidth.Text = "Nom. duljina";
			txtNomWidth.Top = 0.03937008f;
			txtNomWidth.Width = 0.1968506f;

			// lineItemTop
			lineItemTop.AnchorBottom = true;
			lineItemTop.Height = 0f;
			lineItemTop.Left = 0.001574803f;
			lineItemTop.LineColor = Color.FromArgb(128, 128, 128);
			lineItemTop.LineWeight = 0.5f;
			lineItemTop.Name = "lineItemTop";
			lineItemTop.Top = 0f;
			lineItemTop.Visible = false;
			lineItemTop.Width = 7.090549f;
			lineItemTop.X1 = 0.001574803f;
			lineItemTop.X2 = 7.092124f;
			lineItemTop.Y1 = 0f;
			lineItemTop.Y2 = 0f;

			// pageFooter
			pageFooter.Controls.AddRange(new ARControl[] {
				linePageFooterTop, linePageFooterPages, linePageFooterDate, reportInfoPages, reportInfoDate, txtPnRnInfo, linePageBottom});
			pageFooter.Height = 0.2395833f;
			pageFooter.Name = "pageFooter";

			// linePageFooterTop
			linePageFooterTop.Height = 0f;
			linePageFooterTop.Left = 1.430511E-06f;
			linePageFooterTop.LineWeight = 1f;
			linePageFooterTop.Name = "linePageFooterTop";
			linePageFooterTop.Top = 0f;
			linePageFooterTop.Width = 7.090549f;
			linePageFooterTop.X1 = 1.430511E-06f;
			linePageFooterTop.X2 = 7.09055f;
			linePageFooterTop.Y1 = 0f;
			linePageFooterTop.Y2 = 0f;

			// linePageFooterPages
			linePageFooterPages.Height = 0.2362205f;
			linePageFooterPages.Left = 6.299212f;
			linePageFooterPages.LineWeight = 1f;
			linePageFooterPages.Name = "linePageFooterPages";
			linePageFooterPages.Top = 0f;
			linePageFooterPages.Width = 0f;
			linePageFooterPages.X1 = 6.299212f;
			linePageFooterPages.X2 = 6.299212f;
			linePageFooterPages.Y1 = 0f;
			linePageFooterPages.Y2 = 0.2362205f;

			// linePageFooterDate
			linePageFooterDate.Height = 0.2362205f;
			linePageFooterDate.Left = 4.72441f;
			linePageFooterDate.LineWeight = 1f;
			linePageFooterDate.Name = "linePageFooterDate";
			linePageFooterDate.Top = 0f;
			linePageFooterDate.Width = 0f;
			linePageFooterDate.X1 = 4.72441f;
			linePageFooterDate.X2 = 4.72441f;
			linePageFooterDate.Y1 = 0f;
			linePageFooterDate.Y2 = 0.2362205f;

			// reportInfoPages
			reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
			reportInfoPages.Height = 0.2362205f;
			reportInfoPages.Left = 6.299212f;
			reportInfoPages.MultiLine = false;
			reportInfoPages.Name = "reportInfoPages";
			reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 238";
			reportInfoPages.Top = 0f;
			reportInfoPages.Width = 0.7874016f;

			// reportInfoDate
			reportInfoDate.FormatString = "{RunDateTime: dd.MM.yyyy.}";
			reportInfoDate.Height = 0.2362205f;
			reportInfoDate.Left = 4.92126f;
			reportInfoDate.MultiLine = false;
			reportInfoDate.Name = "reportInfoDate";
			reportInfoDate.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 238";
			reportInfoDate.Top = 0f;
			reportInfoDate.Width = 1.377953f;

			// txtPnRnInfo
			txtPnRnInfo.Height = 0.2362205f;
			txtPnRnInfo.Left = 0.07874016f;
			txtPnRnInfo.Name = "txtPnRnInfo";
			txtPnRnInfo.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: normal; vertical-align: middle; ddo-char-set: 238";
			txtPnRnInfo.Text = null;
			txtPnRnInfo.Top = 0f;
			txtPnRnInfo.Visible = false;
			txtPnRnInfo.Width = 4.80315f;

			// linePageBottom
			linePageBottom.Height = 0f;
			linePageBottom.Left = 0f;
			linePageBottom.LineWeight = 1f;
			linePageBottom.Name = "linePageBottom";
			linePageBottom.Top = 0.2362205f;
			linePageBottom.Width = 7.090551f;
			linePageBottom.X1 = 0f;
			linePageBottom.X2 = 7.090551f;
			linePageBottom.Y1 = 0.2362205f;
			linePageBottom.Y2 = 0.2362205f;

			// groupHeaderDok
			groupHeaderDok.CanShrink = true;
			groupHeaderDok.Controls.AddRange(new ARControl[] {
				lineGroupHeaderBottom, txtGroup, lblCode, lblMaterial, lblQuantityBrutto, lblUnit, lblPackage, lblNumBars, lblPrice, lblAmountNetto,
				lblAmountBrutto, lineGroupTop, lineGroupBottom, lblQuantity, lblNomWidth, lblPieces, lblCcm, lblQuantityNetto, lblDimension});
			groupHeaderDok.DataField = "fldGroupID";
			groupHeaderDok.GroupKeepTogether = GroupKeepTogether.FirstDetail;
			groupHeaderDok.Height = 0.6692914f;
			groupHeaderDok.KeepTogether = true;
			groupHeaderDok.Name = "groupHeaderDok";
			groupHeaderDok.RepeatStyle = RepeatStyle.OnPage;

			// lineGroupHeaderBottom
			lineGroupHeaderBottom.Height = 0f;
			lineGroupHeaderBottom.Left = 0f;
			lineGroupHeaderBottom.LineWeight = 2f;
			lineGroupHeaderBottom.Name = "lineGroupHeaderBottom";
			lineGroupHeaderBottom.Top = 0.6535434f;
			lineGroupHeaderBottom.Width = 7.090551f;
			lineGroupHeaderBottom.X1 = 0f;
			lineGroupHeaderBottom.X2 = 7.090551f;
			lineGroupHeaderBottom.Y1 = 0.6535434f;
			lineGroupHeaderBottom.Y2 = 0.6535434f;

			// txtGroup
			txtGroup.DataField = "fldGroup";
			txtGroup.Height = 0.1574803f;
			txtGroup.Left = 0.07874016f;
			txtGroup.Name = "txtGroup";
			txtGroup.Style = "font-size: 11.25pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
			txtGroup.Text = "Group";
			txtGroup.Top = 0.1417323f;
			txtGroup.Width = 6.884253f;

			// lblCode
			lblCode.Height = 0.1771654f;
			lblCode.HyperLink = null;
			lblCode.Left = 0.07874016f;
			lblCode.MultiLine = false;
			lblCode.Name = "lblCode";
			lblCode.ShrinkToFit = true;
			lblCode.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblCode.Text = "{lblCode::Šifra}";
			lblCode.Top = 0.4448819f;
			lblCode.Width = 0.1968504f;

			// lblMaterial
			lblMaterial.Height = 0.1771654f;
			lblMaterial.HyperLink = null;
			lblMaterial.Left = 0.3251969f;
			lblMaterial.MultiLine = false;
			lblMaterial.Name = "lblMaterial";
			lblMaterial.ShrinkToFit = true;
			lblMaterial.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblMaterial.Text = "{lblMaterial::Naziv materijala}";
			lblMaterial.Top = 0.4448819f;
			lblMaterial.Width = 0.1968504f;

			// lblQuantityBrutto
			lblQuantityBrutto.Height = 0.1771654f;
			lblQuantityBrutto.HyperLink = null;
			lblQuantityBrutto.Left = 1.968504f;
			lblQuantityBrutto.MultiLine = false;
			lblQuantityBrutto.Name = "lblQuantityBrutto";
			lblQuantityBrutto.ShrinkToFit = true;
			lblQuantityBrutto.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblQuantityBrutto.Text = "{lblQuantityBrutto::B. kol.}";
			lblQuantityBrutto.Top = 0.4448819f;
			lblQuantityBrutto.Width = 0.4803149f;

			// lblUnit
			lblUnit.Height = 0.1771654f;
			lblUnit.HyperLink = null;
			lblUnit.Left = 3.102362f;
			lblUnit.MultiLine = false;
			lblUnit.Name = "lblUnit";
			lblUnit.ShrinkToFit = true;
			lblUnit.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblUnit.Text = "{lblUnit::Jm}";
			lblUnit.Top = 0.4448819f;
			lblUnit.Width = 0.3937008f;

			// lblPackage
			lblPackage.Height = 0.1771654f;
			lblPackage.HyperLink = null;
			lblPackage.Left = 4.054725f;
			lblPackage.MultiLine = false;
			lblPackage.Name = "lblPackage";
			lblPackage.ShrinkToFit = true;
			lblPackage.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblPackage.Text = "{lblPackage::Pakir.}";
			lblPackage.Top = 0.4448819f;
			lblPackage.Width = 0.5905512f;

			// lblNumBars
			lblNumBars.Height = 0.1771653f;
			lblNumBars.HyperLink = null;
			lblNumBars.Left = 4.688977f;
			lblNumBars.MultiLine = false;
			lblNumBars.Name = "lblNumBars";
			lblNumBars.ShrinkToFit = true;
			lblNumBars.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: center; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblNumBars.Text = "{lblNumBars::Šipki}";
			lblNumBars.Top = 0.4448819f;
			lblNumBars.Width = 0.393701f;

			// lblPrice
			lblPrice.Height = 0.1771654f;
			lblPrice.HyperLink = null;
			lblPrice.Left = 5.122047f;
			lblPrice.MultiLine = false;
			lblPrice.Name = "lblPrice";
			lblPrice.ShrinkToFit = true;
			lblPrice.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblPrice.Text = "{lblPrice::Cijena}";
			lblPrice.Top = 0.4448819f;
			lblPrice.Width = 0.5905512f;

			// lblAmountNetto
			lblAmountNetto.Height = 0.1771654f;
			lblAmountNetto.HyperLink = null;
			lblAmountNetto.Left = 5.763386f;
			lblAmountNetto.MultiLine = false;
			lblAmountNetto.Name = "lblAmountNetto";
			lblAmountNetto.ShrinkToFit = true;
			lblAmountNetto.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblAmountNetto.Text = "{lblAmountNetto::N.iznos}";
			lblAmountNetto.Top = 0.4448819f;
			lblAmountNetto.Width = 0.5905512f;

			// lblAmountBrutto
			lblAmountBrutto.Height = 0.1771653f;
			lblAmountBrutto.HyperLink = null;
			lblAmountBrutto.Left = 6.398426f;
			lblAmountBrutto.MultiLine = false;
			lblAmountBrutto.Name = "lblAmountBrutto";
			lblAmountBrutto.ShrinkToFit = true;
			lblAmountBrutto.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblAmountBrutto.Text = "{lblAmountBrutto::B.iznos}";
			lblAmountBrutto.Top = 0.4448819f;
			lblAmountBrutto.Width = 0.5905512f;

			// lineGroupTop
			lineGroupTop.Height = 0f;
			lineGroupTop.Left = 0.001574803f;
			lineGroupTop.LineWeight = 1f;
			lineGroupTop.Name = "lineGroupTop";
			lineGroupTop.Top = 0.09291339f;
			lineGroupTop.Visible = false;
			lineGroupTop.Width = 7.090549f;
			lineGroupTop.X1 = 0.001574803f;
			lineGroupTop.X2 = 7.092124f;
			lineGroupTop.Y1 = 0.09291339f;
			lineGroupTop.Y2 = 0.09291339f;

			// lineGroupBottom
			lineGroupBottom.Height = 0f;
			lineGroupBottom.Left = 0.001574803f;
			lineGroupBottom.LineWeight = 2f;
			lineGroupBottom.Name = "lineGroupBottom";
			lineGroupBottom.Top = 0.4039371f;
			lineGroupBottom.Width = 7.090549f;
			lineGroupBottom.X1 = 0.001574803f;
			lineGroupBottom.X2 = 7.092124f;
			lineGroupBottom.Y1 = 0.4039371f;
			lineGroupBottom.Y2 = 0.4039371f;

			// lblQuantity
			lblQuantity.Height = 0.1771654f;
			lblQuantity.HyperLink = null;
			lblQuantity.Left = 2.476378f;
			lblQuantity.MultiLine = false;
			lblQuantity.Name = "lblQuantity";
			lblQuantity.ShrinkToFit = true;
			lblQuantity.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblQuantity.Text = "{lblQuantity::Količina}";
			lblQuantity.Top = 0.4448819f;
			lblQuantity.Width = 0.5905511f;

			// lblNomWidth
			lblNomWidth.Height = 0.1771654f;
			lblNomWidth.HyperLink = null;
			lblNomWidth.Left = 0.5625985f;
			lblNomWidth.MultiLine = false;
			lblNomWidth.Name = "lblNomWidth";
			lblNomWidth.ShrinkToFit = true;
			lblNomWidth.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblNomWidth.Text = "{lblNomWidth::Nom. duljina}";
			lblNomWidth.Top = 0.4448819f;
			lblNomWidth.Width = 0.1968504f;

			// lblPieces
			lblPieces.Height = 0.1771653f;
			lblPieces.HyperLink = null;
			lblPieces.Left = 0.8196851f;
			lblPieces.MultiLine = false;
			lblPieces.Name = "lblPieces";
			lblPieces.ShrinkToFit = true;
			lblPieces.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblPieces.Text = "{lblPieces::Komada}";
			lblPieces.Top = 0.4448819f;
			lblPieces.Width = 0.1968504f;

			// lblCcm
			lblCcm.Height = 0.1771653f;
			lblCcm.HyperLink = null;
			lblCcm.Left = 1.073622f;
			lblCcm.MultiLine = false;
			lblCcm.Name = "lblCcm";
			lblCcm.ShrinkToFit = true;
			lblCcm.Style = "font-size: 9pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblCcm.Text = "{lblCcm::Kubikaža}";
			lblCcm.Top = 0.4448819f;
			lblCcm.Width = 0.1968504f;

			// lblQuantityNetto
			lblQuantityNetto.Height = 0.1771654f;
			lblQuantityNetto.HyperLink = null;
			lblQuantityNetto.Left = 1.338583f;
			lblQuantityNetto.MultiLine = false;
			lblQuantityNetto.Name = "lblQuantityNetto";
			lblQuantityNetto.ShrinkToFit = true;
			lblQuantityNetto.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblQuantityNetto.Text = "{lblQuantityNetto::N. kol.}";
			lblQuantityNetto.Top = 0.4448819f;
			lblQuantityNetto.Width = 0.5905511f;

			// lblDimension
			lblDimension.Height = 0.1771654f;
			lblDimension.HyperLink = null;
			lblDimension.Left = 3.574803f;
			lblDimension.MultiLine = false;
			lblDimension.Name = "lblDimension";
			lblDimension.ShrinkToFit = true;
			lblDimension.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238; ddo-shrink-to-fit: true";
			lblDimension.Text = "{lblDimension::Dimenzija}";
			lblDimension.Top = 0.4448819f;
			lblDimension.Width = 0.4370078f;

			// groupFooterDok
			groupFooterDok.CanShrink = true;
			groupFooterDok.Controls.AddRange(new ARControl[] {
				lblGeneralData, lineGroupFooterDok, lblGroupSum, txtSumAmountBrutto, txtSumAmountNetto, lblGroupSumCcm, txtSumCcm});
			groupFooterDok.Height = 0.472441f;
			groupFooterDok.KeepTogether = true;
			groupFooterDok.Name = "groupFooterDok";

			// lblGeneralData
			lblGeneralData.CanGrow = false;
			lblGeneralData.Height = 0f;
			lblGeneralData.Left = 0f;
			lblGeneralData.MultiLine = false;
			lblGeneralData.Name = "lblGeneralData";
			lblGeneralData.Padding = new PaddingEx(5, 0, 0, 0);
			lblGeneralData.Style = "font-size: 9.75pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
			lblGeneralData.Text = "{lblGeneralData::Opći podaci}";
			lblGeneralData.Top = 0f;
			lblGeneralData.Visible = false;
			lblGeneralData.Width = 6.884253f;

			// lineGroupFooterDok
			lineGroupFooterDok.Height = 0f;
			lineGroupFooterDok.Left = 0.0001006126f;
			lineGroupFooterDok.LineWeight = 1f;
			lineGroupFooterDok.Name = "lineGroupFooterDok";
			lineGroupFooterDok.Top = 0f;
			lineGroupFooterDok.Width = 7.093548f;
			lineGroupFooterDok.X1 = 0.0001006126f;
			lineGroupFooterDok.X2 = 7.093649f;
			lineGroupFooterDok.Y1 = 0f;
			lineGroupFooterDok.Y2 = 0f;

			// lblGroupSum
			lblGroupSum.Height = 0.1574803f;
			lblGroupSum.HyperLink = null;
			lblGroupSum.Left = 4.688977f;
			lblGroupSum.Name = "lblGroupSum";
			lblGroupSum.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
			lblGroupSum.Text = "{lblGroupSum::Ukupno:}";
			lblGroupSum.Top = 0.05196851f;
			lblGroupSum.Width = 1.023622f;

			// txtSumAmountBrutto
			txtSumAmountBrutto.DataField = "Amount2";
			txtSumAmountBrutto.Height = 0.1574803f;
			txtSumAmountBrutto.Left = 6.398426f;
			txtSumAmountBrutto.Name = "txtSumAmountBrutto";
			txtSumAmountBrutto.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtSumAmountBrutto.SummaryGroup = "groupHeaderDok";
			txtSumAmountBrutto.SummaryRunning = SummaryRunning.Group;
			txtSumAmountBrutto.SummaryType = SummaryType.SubTotal;
			txtSumAmountBrutto.Text = "0";
			txtSumAmountBrutto.Top = 0.05196851f;
			txtSumAmountBrutto.Width = 0.5905513f;

			// txtSumAmountNetto
			txtSumAmountNetto.DataField = "Amount";
			txtSumAmountNetto.Height = 0.1574803f;
			txtSumAmountNetto.Left = 5.763386f;
			txtSumAmountNetto.Name = "txtSumAmountNetto";
			txtSumAmountNetto.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtSumAmountNetto.SummaryGroup = "groupHeaderDok";
			txtSumAmountNetto.SummaryRunning = SummaryRunning.Group;
			txtSumAmountNetto.SummaryType = SummaryType.SubTotal;
			txtSumAmountNetto.Text = "0";
			txtSumAmountNetto.Top = 0.05196851f;
			txtSumAmountNetto.Width = 0.5905513f;

			// lblGroupSumCcm
			lblGroupSumCcm.Height = 0.1574803f;
			lblGroupSumCcm.HyperLink = null;
			lblGroupSumCcm.Left = 4.688977f;
			lblGroupSumCcm.Name = "lblGroupSumCcm";
			lblGroupSumCcm.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
			lblGroupSumCcm.Text = "{lblGroupSumCcm::Ukupno kubik:}";
			lblGroupSumCcm.Top = 0.2736221f;
			lblGroupSumCcm.Width = 1.023622f;

			// txtSumCcm
			txtSumCcm.DataField = "fldCcm";
			txtSumCcm.Height = 0.1574803f;
			txtSumCcm.Left = 5.763386f;
			txtSumCcm.Name = "txtSumCcm";
			txtSumCcm.Style = "text-align: right; ddo-shrink-to-fit: none";
			txtSumCcm.SummaryGroup = "groupHeaderDok";
			txtSumCcm.SummaryRunning = SummaryRunning.Group;
			txtSumCcm.SummaryType = SummaryType.SubTotal;
			txtSumCcm.Text = "0";
			txtSumCcm.Top = 0.2736221f;
			txtSumCcm.Width = 1.225591f;

			// fldCompany
			fldCompany.DefaultValue = null;
			fldCompany.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			fldCompany.Formula = "=Company";
			fldCompany.Name = "fldCompany";
			fldCompany.Tag = null;

			// fldGroupID
			fldGroupID.DefaultValue = null;
			fldGroupID.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			fldGroupID.Formula = "=GroupID";
			fldGroupID.Name = "fldGroupID";
			fldGroupID.Tag = null;

			// fldHeading
			fldHeading.DefaultValue = null;
			fldHeading.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			fldHeading.Formula = "={lblHeading::LISTA MATERIJALA}";
			fldHeading.Name = "fldHeading";
			fldHeading.Tag = null;

			// fldGroup
			fldGroup.DefaultValue = null;
			fldGroup.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			fldGroup.Formula = "=GroupT";
			fldGroup.Name = "fldGroup";
			fldGroup.Tag = null;

			// reportHeader
			reportHeader.Height = 0f;
			reportHeader.Name = "reportHeader";

			// reportFooter
			reportFooter.Controls.AddRange(new ARControl[] {
				lblFooterSum, txtFooterSumAmountBrutto, txtFooterSumAmountNetto, lineFooterSum});
			reportFooter.Height = 0.3831201f;
			reportFooter.Name = "reportFooter";

			// lblFooterSum
			lblFooterSum.Height = 0.1574803f;
			lblFooterSum.HyperLink = null;
			lblFooterSum.Left = 4.688977f;
			lblFooterSum.Name = "lblFooterSum";
			lblFooterSum.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
			lblFooterSum.Text = "{lblFooterSum::Sveukupno:}";
			lblFooterSum.Top = 0.1082677f;
			lblFooterSum.Width = 1.023622f;

			// txtFooterSumAmountBrutto
			txtFooterSumAmountBrutto.DataField = "Amount2";
			txtFooterSumAmountBrutto.DistinctField = "Amount2";
			txtFooterSumAmountBrutto.Height = 0.1574803f;
			txtFooterSumAmountBrutto.Left = 6.39842f;
			txtFooterSumAmountBrutto.Name = "txtFooterSumAmountBrutto";
			txtFooterSumAmountBrutto.OutputFormat = resources.GetString("txtFooterSumAmountBrutto.OutputFormat");
			txtFooterSumAmountBrutto.Style = "font-size: 9.75pt; font-weight: normal; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
			txtFooterSumAmountBrutto.SummaryGroup = "groupHeaderDok";
			txtFooterSumAmountBrutto.SummaryRunning = SummaryRunning.All;
			txtFooterSumAmountBrutto.SummaryType = SummaryType.GrandTotal;
			txtFooterSumAmountBrutto.Text = "0";
			txtFooterSumAmountBrutto.Top = 0.1082677f;
			txtFooterSumAmountBrutto.Width = 0.5905513f;

			// txtFooterSumAmountNetto
			txtFooterSumAmountNetto.DataField = "Amount";
			txtFooterSumAmountNetto.DistinctField = "Amount";
			txtFooterSumAmountNetto.Height = 0.1574803f;
			txtFooterSumAmountNetto.Left = 5.763387f;
			txtFooterSumAmountNetto.Name = "txtFooterSumAmountNetto";
			txtFooterSumAmountNetto.OutputFormat = resources.GetString("txtFooterSumAmountNetto.OutputFormat");
			txtFooterSumAmountNetto.Style = "font-size: 9.75pt; font-weight: normal; text-align: right; ddo-char-set: 238; ddo-shrink-to-fit: none";
			txtFooterSumAmountNetto.SummaryGroup = "groupHeaderDok";
			txtFooterSumAmountNetto.SummaryRunning = SummaryRunning.All;
			txtFooterSumAmountNetto.SummaryType = SummaryType.GrandTotal;
			txtFooterSumAmountNetto.Text = "0";
			txtFooterSumAmountNetto.Top = 0.1082677f;
			txtFooterSumAmountNetto.Width = 0.5905513f;

			// lineFooterSum
			lineFooterSum.Height = 0f;
			lineFooterSum.Left = 4.72441f;
			lineFooterSum.LineWeight = 2f;
			lineFooterSum.Name = "lineFooterSum";
			lineFooterSum.Top = 0.05905512f;
			lineFooterSum.Width = 2.358923f;
			lineFooterSum.X1 = 4.72441f;
			lineFooterSum.X2 = 7.083333f;
			lineFooterSum.Y1 = 0.05905512f;
			lineFooterSum.Y2 = 0.05905512f;

			// fldDimension
			fldDimension.DefaultValue = null;
			fldDimension.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
			fldDimension.Formula = "=Dimension = \"EMPTY\" ? \"\" : Dimension";
			fldDimension.Name = "fldDimension";
			fldDimension.Tag = null;

			// fldNomWidth
			fldNomWidth.DefaultValue = null;
			fldNomWidth.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Double;
			fldNomWidth.Formula = "=Quantity*100";
			fldNomWidth.Name = "fldNomWidth";
			fldNomWidth.Tag = null;

			// fldCcm
			fldCcm.DefaultValue = null;
			fldCcm.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Double;
			fldCcm.Formula = "=double.Parse(Left(Dimension, Dimension.Length() - 3).Trim())";
			fldCcm.Name = "fldCcm";
			fldCcm.Tag = null;

			// RptMaterialList
			CalculatedFields.Add(fldCompany);
			MasterReport = false;
			CalculatedFields.Add(fldGroupID);
			CalculatedFields.Add(fldHeading);
			CalculatedFields.Add(fldGroup);
			CalculatedFields.Add(fldDimension);
			CalculatedFields.Add(fldNomWidth);
			CalculatedFields.Add(fldCcm);
			PageSettings.DefaultPaperSize = false;
			PageSettings.Margins.Bottom = 0.5511811f;
			PageSettings.Margins.Left = 0.5905512f;
			PageSettings.Margins.Right = 0.5905512f;
			PageSettings.Margins.Top = 0.3937008f;
			PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
			PageSettings.PaperHeight = 11.69291f;
			PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			PageSettings.PaperWidth = 8.267716f;
			PrintWidth = 7.09375f;
			Sections.Add(reportHeader);
			Sections.Add(pageHeader);
			Sections.Add(groupHeaderDok);
			Sections.Add(detail);
			Sections.Add(groupFooterDok);
			Sections.Add(pageFooter);
			Sections.Add(reportFooter);
			ShowParameterUI = false;
			StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
			StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));

			((System.ComponentModel.ISupportInitialize) lblHeading).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCompany).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCustomer).EndInit();
			((System.ComponentModel.ISupportInitialize) txtObject).EndInit();
			((System.ComponentModel.ISupportInitialize) txtDocs).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCode).EndInit();
			((System.ComponentModel.ISupportInitialize) txtMaterial).EndInit();
			((System.ComponentModel.ISupportInitialize) txtQuantity).EndInit();
			((System.ComponentModel.ISupportInitialize) txtUnit).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPackage).EndInit();
			((System.ComponentModel.ISupportInitialize) txtNumBars).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPrice).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAmountNetto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAmountBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtQuantityNetto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtDimension).EndInit();
			((System.ComponentModel.ISupportInitialize) txtQuantityBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCcm).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPieces).EndInit();
			((System.ComponentModel.ISupportInitialize) txtNomWidth).EndInit();
			((System.ComponentModel.ISupportInitialize) reportInfoPages).EndInit();
			((System.ComponentModel.ISupportInitialize) reportInfoDate).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPnRnInfo).EndInit();
			((System.ComponentModel.ISupportInitialize) txtGroup).EndInit();
			((System.ComponentModel.ISupportInitialize) lblCode).EndInit();
			((System.ComponentModel.ISupportInitialize) lblMaterial).EndInit();
			((System.ComponentModel.ISupportInitialize) lblQuantityBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) lblUnit).EndInit();
			((System.ComponentModel.ISupportInitialize) lblPackage).EndInit();
			((System.ComponentModel.ISupportInitialize) lblNumBars).EndInit();
			((System.ComponentModel.ISupportInitialize) lblPrice).EndInit();
			((System.ComponentModel.ISupportInitialize) lblAmountNetto).EndInit();
			((System.ComponentModel.ISupportInitialize) lblAmountBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) lblQuantity).EndInit();
			((System.ComponentModel.ISupportInitialize) lblNomWidth).EndInit();
			((System.ComponentModel.ISupportInitialize) lblPieces).EndInit();
			((System.ComponentModel.ISupportInitialize) lblCcm).EndInit();
			((System.ComponentModel.ISupportInitialize) lblQuantityNetto).EndInit();
			((System.ComponentModel.ISupportInitialize) lblDimension).EndInit();
			((System.ComponentModel.ISupportInitialize) lblGeneralData).EndInit();
			((System.ComponentModel.ISupportInitialize) lblGroupSum).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSumAmountBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSumAmountNetto).EndInit();
			((System.ComponentModel.ISupportInitialize) lblGroupSumCcm).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSumCcm).EndInit();
			((System.ComponentModel.ISupportInitialize) lblFooterSum).EndInit();
			((System.ComponentModel.ISupportInitialize) txtFooterSumAmountBrutto).EndInit();
			((System.ComponentModel.ISupportInitialize) txtFooterSumAmountNetto).EndInit();
		}

		#endregion
	}
}
