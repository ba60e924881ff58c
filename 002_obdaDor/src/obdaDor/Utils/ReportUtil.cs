/*
 * Sets up ActiveReports section reports (RptMain) from stored report settings. GetReport picks the
 * report class by name, and ReportStart builds a ReportUtil around it. For a main report the
 * constructor loads the settings, applies the page setup, data source, parameters and calculated
 * fields, creates the translations, and builds the page header and footer. For a subreport it only
 * adds calculated fields. ProcessReport then walks the controls of every section to translate
 * them, apply permissions, force black ink and adjust line weights. PageHeaderHeight, computed
 * while the header is built, is later reused by SetReportPageHeader(bool) to switch between the
 * full and the short header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Extensibility.Definition.Components;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Reports;
using GrapeCity.ActiveReports.Data;
using obdaDor.Reports.Core;
using obdaDor.Reports.BillByCustomersList;
using obdaDor.Reports.CeSerialNumbers;
using obdaDor.Reports.CuttingList;
using obdaDor.Reports.DeliveryList;
using obdaDor.Reports.Invoice;
using obdaDor.Reports.InvoiceRecapitulationList;
using obdaDor.Reports.PaymentList;
using obdaDor.Reports.BarcodeList;
using obdaDor.Reports.GDPRDocument;

namespace obdaDor.Utils
{
	/// <summary>
	/// Instances are created only through ReportStart, because the constructor is private; one
	/// instance holds one report together with its settings, translations and permissions.
	/// </summary>
	public class ReportUtil
	{
        public string Name { get; set; }
		public ReportSettings Settings { get; set; }
        private RptMain Report { get; set; }
        private bool IsSubReport { get; set; }
        private Translations Translations { get; set; }
        private Permissions Permissions { get; set; }
        /// <summary>
        /// Content height of the full page header, set by SetReportPageHeader(). It excludes the
        /// blank gap below the header except in the invoice early-exit path, and
        /// SetReportPageHeader(bool) restores the section to this value.
        /// </summary>
        private float PageHeaderHeight { get; set; }

        #region CREATE_REPORT

        /// <summary>
        /// Maps a report name to a new report instance built with the given settings; any name not
        /// listed returns null, so callers must check the result before use.
        /// </summary>
        public static RptMain GetReport(ReportSettings pReportSettings)
        {
            switch (pReportSettings.Name)
            {
                case "RptCeSerialNumbers":
                    return new RptCeSerialNumbers(pReportSettings);
                case "RptCuttingList":
                    return new RptCuttingList(pReportSettings);
                case "RptMaterialList":
                    return new RptMaterialList(pReportSettings);
                case "RptCustomerCartList":
                    return new RptCustomerCartList(pReportSettings);
                case "RptDeliveryList":
                    return new RptDeliveryList(pReportSettings);
                case "RptBarcodeList":
                    return new RptBarcodeList(pReportSettings);
                case "RptBillByCustomersList":
                    return new RptBillByCustomersList(pReportSettings);
                case "RptInvoice":
                    return new RptInvoice(pReportSettings);
                case "RptInvoiceRecapitulationList":
                    return new RptInvoiceRecapitulationList(pReportSettings);
                case "RptGDPRDocument":
                    return new RptGDPRDocument(pReportSettings);
                case "RptDocumentServicesList":
                    return new RptDocumentServicesList(pReportSettings);
                case "RptPaymentList":
                    return new RptPaymentList(pReportSettings);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Order matters: the constructor must finish first so settings, translations and
        /// permissions exist. The report's BeforeSetTranslations hook then runs before
        /// ProcessReport walks the controls that the translations and permissions act on.
        /// </summary>
        public static ReportUtil ReportStart(RptMain pReport, string pName, ReportSettings pReportSettings, bool pIsSubReport = false)
        {
            ReportUtil lReport = new ReportUtil(pReport, pName, pReportSettings, pIsSubReport);
            pReport.BeforeSetTranslations();
            lReport.ProcessReport();
            return lReport;
        }

        /// <summary>
        /// A main report gets the full setup plus header and footer. A subreport skips loading
        /// settings, page setup, data source and parameters, and only adds calculated fields from
        /// the settings already held.
        /// </summary>
        private ReportUtil(RptMain pReport, string pName, ReportSettings pReportSettings, bool pIsSubReport)
        {
            this.Name = pName;
            this.Report = pReport;
            this.Settings = pReportSettings;

            this.IsSubReport = pIsSubReport;

            this.Report.Name = pName;

            if (!pIsSubReport)
            {
                // Must run before Translations and the header, because it loads the settings and
                // the global font name that both of them read.
                SetSettings();
                this.Translations = new Translations(pReport, pReportSettings);
                // The header is built before the footer; both call CreatePageHeaderFooter, and
                // only the first call adds the sections.
                SetReportPageHeader();
                SetReportPageFooter();
            }
            else
            {
                // Arguments in order: no load, no page setup, no data source, no parameters,
                // fields only.
                SetSettings(false, false, false, false, true);
                this.Translations = new Translations(pReport, pReportSettings);
            }

            // Created for both kinds of report; ProcessControl uses it only when the
            // ReportPermissions setting is true.
            this.Permissions = new Permissions(pReport, pReportSettings);
        }

        /// <summary>
        /// Delegates to the translations object and does nothing when none exists.
        /// </summary>
        public void AddTranslationToDb()
        {
            if (this.Translations != null)
            {
                this.Translations.AddTranslationToDb();
            }
        }

        /// <summary>
        /// With no translations object this returns an empty string, not pDefaultValue; the
        /// constructor always creates one, so the delegated branch is the normal path.
        /// </summary>
        public string GetTranslation(string pKey, string pDefaultValue = "")
        {
            if (this.Translations != null)
            {
                return this.Translations.GetTranslation(pKey, pDefaultValue);
            }
            return "";
        }

        /// <summary>
        /// Clears the permission default list before walking, so a repeated call does not keep
        /// entries from an earlier pass. Only controls placed directly in a section are visited.
        /// Calculated fields are processed only when the report has at least one section.
        /// </summary>
        public void ProcessReport()
        {
            this.Permissions.ReportDefaultPermissions = new List<Permission>();
            if (this.Report != null && this.Report.Sections.Count > 0)
            {
                foreach (GrapeCity.ActiveReports.SectionReportModel.Section lSection in this.Report.Sections)
                {
                    foreach (ARControl lControl in lSection.Controls)
                    {
                        ProcessControl(lControl);
                    }
                }

                foreach (Field lField in this.Report.CalculatedFields)
                {
                    ProcessField(lField);
                }
            }
        }

        /// <summary>
        /// Applies every per-control adjustment in a fixed order: translation (Label and TextBox
        /// only), permission, colour, then line weight.
        /// </summary>
        private void ProcessControl(ARControl pControl)
        {
            if (pControl is Label || pControl is TextBox)
            {
                this.Translations.SetControlTranslation(pControl);
            }

            if (Utils.ToBool(Settings.Get("ReportPermissions", SettingType.Variable), false))
            {
                this.Permissions.SetControlPermission(pControl);
            }

            SetColorPrint(pControl);

            // The two reads of LineHeight use different defaults, -1 for the test and 0 for the
            // increment. The setting is added to the existing weight rather than replacing it; for
            // example, a weight of 1 with LineHeight 2 becomes 3.
            if (pControl is Line && Utils.ToInt(Settings.Get("LineHeight", SettingType.Variable), -1, true) != 0)
            {
                ((Line)pControl).LineWeight += Utils.ToInt(Settings.Get("LineHeight", SettingType.Variable), 0, true);
            }
        }

        private void ProcessField(Field pField)
        {
            this.Translations.SetFieldTranslation(pField);
        }

        /// <summary>
        /// When ColorPrint is false, the first control type that matches gets its ink forced to
        /// black, and then the method returns. Text-like controls are changed only when neither
        /// their fore nor their back colour is already black, so text on a black background keeps
        /// its own colour.
        /// </summary>
        private void SetColorPrint(ARControl pControl)
        {
            // Colour printing is enabled, so every colour is left as designed.
            if (Utils.ToBool(Settings.Get("ColorPrint", SettingType.Variable), false))
            {
                return;
            }

            if ((pControl is Line && ((Line)pControl).LineColor != System.Drawing.Color.Black))
            {
                ((Line)pControl).LineColor = System.Drawing.Color.Black;
                return;
            }
            else if (pControl is Label && ((Label)pControl).ForeColor != Color.Black && ((Label)pControl).BackColor != Color.Black)
            {
                ((Label)pControl).ForeColor = Color.Black;
                return;
            }
            else if (pControl is TextBox && ((TextBox)pControl).ForeColor != Color.Black && ((TextBox)pControl).BackColor != Color.Black)
            {
                ((TextBox)pControl).ForeColor = Color.Black;
                return;
            }
            else if (pControl is RichTextBox && ((RichTextBox)pControl).ForeColor != Color.Black && ((RichTextBox)pControl).BackColor != Color.Black)
            {
                ((RichTextBox)pControl).SelectionStart = 0;
                ((RichTextBox)pControl).SelectionLength = ((RichTextBox)pControl).Text.Length;
                ((RichTextBox)pControl).SelectionColor = Color.Black;
                return;
            }
            else if (pControl is CheckBox && ((CheckBox)pControl).ForeColor != Color.Black && ((CheckBox)pControl).BackColor != Color.Black)
            {
                ((CheckBox)pControl).ForeColor = Color.Black;
                return;
            }
            else if (pControl is ReportInfo && ((ReportInfo)pControl).ForeColor != Color.Black && ((ReportInfo)pControl).BackColor != Color.Black)
            {
                ((ReportInfo)pControl).ForeColor = Color.Black;
                return;
            }
            else if (pControl is Barcode && ((Barcode)pControl).ForeColor != Color.Black && ((Barcode)pControl).BackColor != Color.Black)
            {
                ((Barcode)pControl).ForeColor = Color.Black;
                return;
            }
        }

        #endregion

        #region HEADER AND FOOTER

        /// <summary>
        /// Switches between the full header (company text and logo) and the short header (company
        /// short name on the left, pRightText on the right). It acts only on the controls
        /// SetReportPageHeader() created; controls that are absent are ignored.
        /// </summary>
        public void SetReportPageHeader(bool pUseShortVersion, string pRightText = "")
        {
			foreach (ARControl lControl in this.Report.Sections["pageHeader"].Controls)
            {
                if (lControl.Name.Equals("rtxtHeaderShort"))
                {
                    lControl.Visible = pUseShortVersion;
                }
                else if (lControl.Name.Equals("rtxtHeaderShortRight"))
                {
                    lControl.Visible = pUseShortVersion;
                    ((RichTextBox)lControl).RTF = GetShortRightPageHeaderText(pRightText + " ");
                }
                else if (lControl.Name.Equals("rtxtHeaderLeft"))
                {
                    lControl.Visible = !pUseShortVersion;
                    // Hidden full-header controls are also collapsed to zero height, so they take
                    // no room in the short layout.
                    lControl.Height = pUseShortVersion ? 0 : this.PageHeaderHeight;
                }
                else if (lControl.Name.Equals("rtxtHeaderRight"))
                {
                    lControl.Visible = !pUseShortVersion;
                    lControl.Height = pUseShortVersion ? 0 : this.PageHeaderHeight;
                }
                else if (lControl.Name.Equals("picLogo"))
                {
                    lControl.Visible = !pUseShortVersion;
                    lControl.Height = pUseShortVersion ? 0 : this.PageHeaderHeight;
                }
            }
			// The short layout starts at 0.01 and the full one at the stored height;
			// SizeToFit(true) then lets the section grow to fit its visible controls.
			this.Report.Sections["pageHeader"].Height = pUseShortVersion ? 0.01f : this.PageHeaderHeight;
			this.Report.Sections["pageHeader"].SizeToFit(true);
        }

        /// <summary>
        /// Builds the full page header from the settings: the company text block and the top logo
        /// exclude each other. Hidden short-header controls are added at the end for later
        /// switching.
        /// </summary>
        protected void SetReportPageHeader()
		{
            string lTopLogo = Utils.ToStr(this.Settings.Get("LogoTop", SettingType.Variable), "");
            float lHeight = 0;
            // Blank space in millimetres left below the header content; it defaults to 7 here, but
            // to 0 in the invoice early-exit branch.
            float lEmptyHeight = Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoTopTextEmptyLength", SettingType.Variable), 7));

            // Adds the page header and footer sections only when the report has no page header
            // yet.
            CreatePageHeaderFooter("pageHeader", "pageFooter");

            // For invoice reports with neither header text nor a top logo, the header is only a
            // blank block of LogoTopTextEmptyLength mm. It returns before the short-header
            // controls are added, so a later SetReportPageHeader(bool) finds none of them.
            if (!Utils.ToBool(Settings.Get("PrintHeaderText", SettingType.Variable), false) &&
                Utils.IsEmpty(Utils.ToStr(Settings.Get("LogoTop", SettingType.Variable), "")) &&
                Name.StartsWith("RptInvoice"))
            {
                PageHeaderHeight = Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoTopTextEmptyLength", SettingType.Variable), 0));
                this.Report.Sections["pageHeader"].Visible = true;
                this.Report.Sections["pageHeader"].Height = this.PageHeaderHeight;
                return;
            }

            if (Utils.ToBool(Settings.Get("PrintHeaderText", SettingType.Variable), false))
			{
				// Fixed height in inches reserved for the company text block.
				lHeight += 0.9f;

                DataRow lCompany = null;
                bool lIsZas = false;
                CompanyInfo lCompanyInfo = null;

                // A ZasKey that is set and differs from CompanyKey selects the matching tblPartner
                // row with Zastupnik true. Otherwise the company data comes from the tblTvrtka row
                // with IDTvrtka 1.
                if (!Utils.IsEmpty(Utils.ToStr(Settings.Get("ZasKey", SettingType.Variable), "")) && !Utils.ToStr(Settings.Get("ZasKey", SettingType.Variable), "").Equals(Utils.ToStr(Settings.Get("CompanyKey", SettingType.Variable), "")))
                {
                    // Single quotes in the key are doubled so that the value stays inside the SQL
                    // string literal.
                    lCompany = Settings.DBManager.GetRow("SELECT * FROM [tblPartner] WHERE [Zastupnik] = True AND [ZasKey] = '" + Utils.ToStr(Settings.Get("ZasKey", SettingType.Variable), "").Replace("'", "''") + "'", false, CommandType.Text);
                    lIsZas = true;
                }
                else
                {
                    lCompany = Settings.DBManager.GetRow("SELECT * FROM [tblTvrtka] WHERE [IDTvrtka] = 1", false, CommandType.Text);
                }
				
				lCompanyInfo = new CompanyInfo(lCompany, lIsZas, this.GetCompanyTranslations());
				
				// The header is enlarged only when the company row yields a name; otherwise the
				// section keeps its height and gets no text controls.
				if (!Utils.IsEmpty(lCompanyInfo.Name))
				{
					this.Report.Sections["pageHeader"].Visible = true;
					// The section is grown before the existing controls are moved, because
					// MoveSectionControls only moves controls that still fit after the shift.
					this.Report.Sections["pageHeader"].Height += lHeight + lEmptyHeight;
					MoveSectionControls(this.Report.Sections["pageHeader"], lHeight + lEmptyHeight);
					// Both blocks sit at the top-left and span the full print width, one
					// left-aligned and one right-aligned, so their text shares one band.
					this.Report.Sections["pageHeader"].Controls.Add(AddRichTextBox("rtxtHeaderLeft", 0f, 0f, this.Report.PrintWidth, lHeight, lCompanyInfo.ToRtfLeft(false), true));
					this.Report.Sections["pageHeader"].Controls.Add(AddRichTextBox("rtxtHeaderRight", 0f, 0f, this.Report.PrintWidth, lHeight, lCompanyInfo.ToRtfRight(), false));
				}
			}

			// The logo is used only when header text is off. At this point lHeight is still 0, so
			// the header height becomes the logo height plus the gap; for example, LogoTopHeight
			// 30 and the default gap of 7 give the inch equivalent of 37 mm.
			if (!Utils.IsEmpty(lTopLogo) && !Utils.ToBool(Settings.Get("PrintHeaderText", SettingType.Variable), false))
			{
                this.Report.Sections["pageHeader"].Visible = true;
                lHeight += Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoTopHeight", SettingType.Variable), 190));
                this.Report.Sections["pageHeader"].Height += lHeight + lEmptyHeight;
                MoveSectionControls(this.Report.Sections["pageHeader"], lHeight + lEmptyHeight);
                this.Report.Sections["pageHeader"].Controls.Add(
					AddPictureControl(
						"picLogo",
						0f,
						0f,
						Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoTopWidth", SettingType.Variable), 190)),
						lHeight,
						lTopLogo,
						SizeModes.Stretch));
			}
			
			// The stored height excludes lEmptyHeight; switching back to the full header therefore
			// restores only the content height.
			this.PageHeaderHeight = lHeight;
			
			// The short-header controls start hidden at minimal height; SetReportPageHeader(true)
			// shows them and fills the right-hand text.
			RichTextBox lMainTextBox = AddRichTextBox("rtxtHeaderShort", 0f, 0f, this.Report.PrintWidth, 0.01f, GetShortPageHeaderText());
			lMainTextBox.Visible = false;
            
            this.Report.Sections["pageHeader"].Controls.Add(lMainTextBox);
			
			RichTextBox lRightTextBox = AddRichTextBox("rtxtHeaderShortRight", 0f, 0f, this.Report.PrintWidth, 0.01f, "", false);
            lRightTextBox.Visible = false;

            this.Report.Sections["pageHeader"].Controls.Add(lRightTextBox);
		}

		/// <summary>
		/// Label texts for CompanyInfo, looked up under the report's TranslationName followed by a
		/// "_Header" suffix per field; a missing translation yields whatever GetTranslation returns
		/// for it.
		/// </summary>
		private Dictionary<string, string> GetCompanyTranslations()
		{
			return new Dictionary<string, string>
			{
				{ "Name", this.GetTranslation(this.Report.TranslationName + "_HeaderName") },
				{ "Work", this.GetTranslation(this.Report.TranslationName + "_HeaderWork") },
				{ "Address", this.GetTranslation(this.Report.TranslationName + "_HeaderAddress") },
				{ "Place", this.GetTranslation(this.Report.TranslationName + "_HeaderPlace") },
				{ "IdentificationNumber", this.GetTranslation(this.Report.TranslationName + "_HeaderIdentificationNumber") },
				{ "Phone", this.GetTranslation(this.Report.TranslationName + "_HeaderPhone") },
				{ "Fax", this.GetTranslation(this.Report.TranslationName + "_HeaderFax") },
				{ "Email", this.GetTranslation(this.Report.TranslationName + "_HeaderEmail") },
				{ "Bank", this.GetTranslation(this.Report.TranslationName + "_HeaderBank") },
				{ "Oib", this.GetTranslation(this.Report.TranslationName + "_HeaderOib") },
				{ "PdvID", this.GetTranslation(this.Report.TranslationName + "_HeaderPdvID") }
			};
		}

		/// <summary>
		/// Builds the page footer stack from the top down. Each block reads the current section
		/// height as its top and then grows the section, so the order of the blocks is also their
		/// vertical order.
		/// </summary>
		protected void SetReportPageFooter()
		{
            // With both footer options off, no footer controls are added at all.
            if (!Utils.ToBool(Settings.Get("PrintFooter", SettingType.Variable), false) && !Utils.ToBool(Settings.Get("PrintFooterNotes", SettingType.Variable), false))
            {
                return;
            }
            
            float lFooterHeight = 0;
            int lLines = 1;

            this.CreatePageHeaderFooter("pageHeader", "pageFooter");

            // A hidden ReportInfo holding "{PageNumber};{PageCount}"; because it is invisible, it
            // does not print.
            this.Report.Sections["pageFooter"].Controls.Add(
                this.AddReportInfo(
                    "varPageCount",
                    0f,
                    0f,
                    0.1f,
                    0.1f,
                    "{PageNumber};{PageCount}",
                    null,
                    TextAlignment.Left,
                    VerticalTextAlignment.Top,
                    false));

            // The notes block grows the footer by 3 mm plus 4 mm per text line; two lines add 11
            // mm. A separator line goes at the old bottom, and the label 1 mm below it.
            if (Utils.ToBool(Settings.Get("PrintFooterNotes", SettingType.Variable), false) && !Utils.IsEmpty(Utils.ToStr(Settings.Get("FooterText", SettingType.Variable), "")))
            {
                lLines = GetTextLines(Utils.ToStr(Settings.Get("FooterText", SettingType.Variable), ""));
                this.Report.Sections["pageFooter"].Visible = true;
                lFooterHeight = Report.Sections["pageFooter"].Height;
                this.Report.Sections["pageFooter"].Height += MmToInch(3) + (MmToInch(4) * lLines);
                this.Report.Sections["pageFooter"].Controls.Add(
                    AddLine(
                        "lnFooter",
                        lFooterHeight,
                        0,
                        this.Report.PrintWidth,
                        MmToInch(2),
                        Color.Black,
                        LineStyle.Solid));
                this.Report.Sections["pageFooter"].Controls.Add(
                    this.AddLabel(
                        "lblFooterText",
                        lFooterHeight + MmToInch(1),
                        0,
                        this.Report.PrintWidth,
                        (MmToInch(4) * lLines),
                        Utils.ToStr(Settings.Get("FooterText", SettingType.Variable), ""),
                        PaddingEx.Empty,
                        new Font(AppSettings.FontName, 8),
                        TextAlignment.Center));
            }

            // The bottom logo is placed at LogoBottomTop from the section top, independent of the
            // notes. The footer grows only when the logo's bottom edge lies below the current
            // height, and then exactly to that edge; for example, top 5 and height 15 against 11
            // mm of footer grow it to 20 mm.
            if (!Utils.IsEmpty(Utils.ToStr(Settings.Get("LogoBottom", SettingType.Variable), "")))
			{
                this.Report.Sections["pageFooter"].Visible = true;
                lFooterHeight = this.Report.Sections["pageFooter"].Height;
                if (Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomTop", SettingType.Variable), 0)) + Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomHeight", SettingType.Variable), 0)) > this.Report.Sections["pageFooter"].Height)
                {
                    this.Report.Sections["pageFooter"].Height += Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomTop", SettingType.Variable), 0)) + Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomHeight", SettingType.Variable), 0)) - this.Report.Sections["pageFooter"].Height;
                }

                this.Report.Sections["pageFooter"].Controls.Add(
					AddPictureControl(
						"picFooterImage",
						Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomTop", SettingType.Variable), 0)),
						Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomLeft", SettingType.Variable), 0)),
						Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomWidth", SettingType.Variable), 30)),
						Utils.MmToInches(Utils.ToFloat(Settings.Get("LogoBottomHeight", SettingType.Variable), 15)),
						Utils.ToStr(Settings.Get("LogoBottom", SettingType.Variable), ""),
						SizeModes.Stretch));
			}

			// Adds a 5 mm row below everything so far: the date, time and version text
			// right-aligned in the last 100 mm, and "page / count" centred in 40 mm.
			if (Utils.ToBool(Settings.Get("PrintFooter", SettingType.Variable), false))
			{
                this.Report.Sections["pageFooter"].Visible = true;
                lFooterHeight = this.Report.Sections["pageFooter"].Height;
                this.Report.Sections["pageFooter"].Height += MmToInch(5);
                this.Report.Sections["pageFooter"].Controls.Add(
                    this.AddLabel(
                        "lblDateVersion",
                        lFooterHeight + MmToInch(1),
                        this.Report.PrintWidth - MmToInch(100),
                        MmToInch(100),
                        MmToInch(4),
                        this.GetFooterText(),
                        PaddingEx.Empty,
                        new Font(AppSettings.FontName, 9, FontStyle.Italic),
                        TextAlignment.Right,
                        VerticalTextAlignment.Bottom));
                this.Report.Sections["pageFooter"].Controls.Add(
                    AddReportInfo(
                        "rpiPage",
                        lFooterHeight + MmToInch(1),
                        (this.Report.PrintWidth / 2) - MmToInch(20),
                        MmToInch(40),
                        MmToInch(4),
                        "{PageNumber} / {PageCount}",
                        new Font(AppSettings.FontName, 9),
                        TextAlignment.Center,
                        VerticalTextAlignment.Bottom));
            }
        }

        /// <summary>
        /// Uses a WinForms RichTextBox only to produce RTF. Setting the selection font before
        /// AppendText makes the appended company short name 8 pt italic; with no short name the
        /// result is RTF with no text.
        /// </summary>
        private string GetShortPageHeaderText()
		{
            System.Windows.Forms.RichTextBox lRtf = new System.Windows.Forms.RichTextBox();
            lRtf.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            lRtf.SelectionFont = new Font(AppSettings.FontName, 8, FontStyle.Italic);
            if (!Utils.IsEmpty(Utils.ToStr(Settings.Get("CompanyShortName", SettingType.Variable), "")))
            {
                lRtf.AppendText(Utils.ToStr(Settings.Get("CompanyShortName", SettingType.Variable), ""));
            }
            return lRtf.Rtf;
		}

		/// <summary>
		/// Same technique as the short left header, but right-aligned with a right margin of 3 for
		/// the header's right-hand text.
		/// </summary>
		public string GetShortRightPageHeaderText(string pText)
		{
			System.Windows.Forms.RichTextBox lRtf = new System.Windows.Forms.RichTextBox();
			lRtf.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			lRtf.SelectionFont = new Font(AppSettings.FontName, 8, FontStyle.Italic);
            lRtf.RightMargin = 3;
			if (!Utils.IsEmpty(pText))
			{
				lRtf.AppendText(pText);
			}
			return lRtf.Rtf;
		}

		/// <summary>
		/// The control is always sized and placed; the image is loaded only when pPath names an
		/// existing file, so a missing logo leaves an empty picture that still takes space.
		/// </summary>
		private Picture AddPictureControl(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pPath, SizeModes pSizeMode = SizeModes.Stretch)
		{
			Picture lPicture = new Picture();
			lPicture.Name = pName;
			lPicture.SizeMode = pSizeMode;
			lPicture.Width = pWidth;
			lPicture.Height = pHeight;
			lPicture.Top = pTop;
			lPicture.Left = pLeft;
			if (System.IO.File.Exists(pPath)) lPicture.Image = System.Drawing.Image.FromFile(pPath);
			return lPicture;
		}

		/// <summary>
		/// The alignment is set before the RTF is assigned.
		/// </summary>
		private RichTextBox AddRichTextBox(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pRtf, bool pLeftAlignment = true)
		{
			RichTextBox lRichTextBox = new RichTextBox();
			lRichTextBox.Name = pName;
			lRichTextBox.Top = pTop;
			lRichTextBox.Left = pLeft;
			lRichTextBox.Width = pWidth;
			lRichTextBox.Height = pHeight;
			lRichTextBox.Multiline = true;
			lRichTextBox.SelectionAlignment = pLeftAlignment ? TextAlignment.Left : TextAlignment.Right;
			lRichTextBox.RTF = pRtf;
			return lRichTextBox;
		}

		/// <summary>
		/// A null font leaves the label's default font; alignment defaults to top-left.
		/// </summary>
		private Label AddLabel(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pText, PaddingEx pPadding, Font pFont = null, TextAlignment pTextAlignment = TextAlignment.Left, VerticalTextAlignment pVerTextAlignment = VerticalTextAlignment.Top)
		{
			Label lLabel = new Label();
			lLabel.Name = pName;
			lLabel.Top = pTop;
			lLabel.Left = pLeft;
			lLabel.Width = pWidth;
			lLabel.Height = pHeight;
			if (pFont != null) lLabel.Font = pFont;
			lLabel.Alignment = pTextAlignment;
			lLabel.VerticalAlignment = pVerTextAlignment;
			lLabel.Padding = pPadding;
			lLabel.Text = pText;
			return lLabel;
		}

		/// <summary>
		/// pText becomes the FormatString, where ActiveReports replaces placeholders such as
		/// {PageNumber} and {PageCount} at render time.
		/// </summary>
		private ReportInfo AddReportInfo(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pText, Font pFont = null, TextAlignment pTextAlignment = TextAlignment.Left, VerticalTextAlignment pVerTextAlignment = VerticalTextAlignment.Top, bool pIsVisible = true)
		{
			ReportInfo lReportInfo = new ReportInfo();
			lReportInfo.Name = pName;
			lReportInfo.Top = pTop;
			lReportInfo.Left = pLeft;
			lReportInfo.Width = pWidth;
			lReportInfo.Height = pHeight;
			if (pFont != null) lReportInfo.Font = pFont;
			lReportInfo.Alignment = pTextAlignment;
			lReportInfo.VerticalAlignment = pVerTextAlignment;
			lReportInfo.FormatString = pText;
            lReportInfo.Visible = pIsVisible;
            return lReportInfo;
		}

		/// <summary>
		/// The endpoints are set explicitly with Y1 equal to Y2, so the line is horizontal at pTop
		/// across pWidth, whatever pHeight is.
		/// </summary>
		private Line AddLine(string pName, float pTop, float pLeft, float pWidth, float pHeight, Color pColor, LineStyle pLineStyle = LineStyle.Solid)
		{
			GrapeCity.ActiveReports.SectionReportModel.Line lLine = new GrapeCity.ActiveReports.SectionReportModel.Line();
			lLine.Name = pName;
			lLine.Top = pTop;
			lLine.Left = pLeft;
			lLine.Width = pWidth;
			lLine.Height = pHeight;
			lLine.LineStyle = pLineStyle;
			lLine.LineColor = pColor;
			lLine.X1 = pLeft;
			lLine.Y1 = pTop;
			lLine.X2 = pLeft + pWidth;
			lLine.Y2 = pTop;
			return lLine;
		}

		/// <summary>
		/// Shifts each control down by pDistance, but only when its bottom edge stays within the
		/// section height after the move; controls that would overflow keep their place. Callers
		/// therefore grow the section first.
		/// </summary>
		private void MoveSectionControls(GrapeCity.ActiveReports.SectionReportModel.Section pSection, float pDistance)
		{
			if (pSection != null)
			{
				if (pSection.Controls.Count > 0)
				{
					foreach (ARControl lControl in pSection.Controls)
					{
						if (lControl.Top + lControl.Height + pDistance <= pSection.Height)
						{
							lControl.Top += pDistance;
						}
					}
				}
			}
		}

		/// <summary>
		/// The flags choose which setup steps run. A main report uses all of them; a subreport uses
		/// only the calculated fields, relying on settings that are already loaded.
		/// </summary>
		protected void SetSettings(bool pLoadSettings = true, bool pPageSettings = true, bool pDataSource = true, bool pParams = true, bool pFields = true)
		{
            if (pLoadSettings)
            {
                this.Settings.LoadSettings();
                // The font name is stored globally, and every Font built later in this class reads
                // it, so this must run before the header and footer are built.
                AppSettings.FontName = Utils.ToStr(Settings.Get("FontName", SettingType.Variable), "");
            }

            if (pPageSettings)
			{
                // Any value other than "P", including an empty setting, gives landscape.
                PageOrientation lPageOrientation = GetPageOrientation(Utils.ToStr(Settings.Get("PageOrientation", SettingType.Variable), ""));
                // Captured before the orientation is assigned, so the paper width and height are
                // swapped only on a real change.
                bool lChangeWidthHeight = this.Report.PageSettings.Orientation != lPageOrientation;

                this.Report.PageSettings.PaperKind = PaperKind.A4;
				// Margin defaults in millimetres: 15 left, 10 top and 14 bottom, each converted to
				// inches.
				this.Report.PageSettings.Margins.Left = new Length(Utils.ToDbl(Settings.Get("MarginLeft", SettingType.Variable), 15), Length.Unit.Millimeter).ToInches();
				this.Report.PageSettings.Margins.Top = new Length(Utils.ToDbl(Settings.Get("MarginTop", SettingType.Variable), 10), Length.Unit.Millimeter).ToInches();
				this.Report.PageSettings.Margins.Right = new Length(Utils.ToDbl(Settings.Get("MarginLeft", SettingType.Variable), 15), Length.Unit.Millimeter).ToInches();
				this.Report.PageSettings.Margins.Bottom = new Length(Utils.ToDbl(Settings.Get("MarginBottom", SettingType.Variable), 14), Length.Unit.Millimeter).ToInches();
				this.Report.PageSettings.Orientation = lPageOrientation;
				// The print width is the paper width minus both side margins; it is computed again
				// after a swap, because the width changes.
				this.Report.PrintWidth = this.Report.PageSettings.PaperWidth - this.Report.PageSettings.Margins.Left - this.Report.PageSettings.Margins.Right;

				// The report's hook runs with the new settings but before any width/height swap.
				this.Report.PageSettingsChanged(this.Report.PageSettings);

                if (lChangeWidthHeight)
                {
                    float lWidth = this.Report.PageSettings.PaperWidth;
                    this.Report.PageSettings.PaperWidth = this.Report.PageSettings.PaperHeight;
                    this.Report.PageSettings.PaperHeight = lWidth;

                    this.Report.PrintWidth = this.Report.PageSettings.PaperWidth - this.Report.PageSettings.Margins.Left - this.Report.PageSettings.Margins.Right;
                    this.Report.PageOrientationChanged(lPageOrientation);
                }				
			}

			if (pDataSource)
			{
				// The report's data source is built from the settings, ordered by the
				// DataSourceOrderBy setting.
				this.Report.DataSource = this.Settings.GetDataSource("DataSource", "", Utils.ToStr(Settings.Get("DataSourceOrderBy", SettingType.DataSource), ""));
			}

			// Each Parameter-type setting becomes a non-prompting report parameter with a string
			// value. Each Field-type setting becomes a calculated field whose formula is "=" plus
			// the value, so "Qty*Price" gives "=Qty*Price".
			foreach (Setting lSetting in this.Settings.Settings)
			{
				if (lSetting.Type == SettingType.Parameter && pParams)
				{
					Parameter lParam = new Parameter();
					lParam.Key = lSetting.Variable;
					lParam.PromptUser = false;
					lParam.Value = Utils.ToStr(lSetting.Value, "");
					this.Report.Parameters.Add(lParam);
				}
				else if (lSetting.Type == SettingType.Field && pFields)
				{
					Field lField = new Field();
					lField.Name = lSetting.Variable;
					lField.Value = lSetting.Value;
					lField.FieldType = FieldTypeEnum.Calculated;
					lField.Formula = "=" + lSetting.Value;
					this.Report.CalculatedFields.Add(lField);
				}
			}
		}

		private PageOrientation GetPageOrientation(string pValue)
		{
			if (pValue == "P") return PageOrientation.Portrait;
			else return PageOrientation.Landscape;
		}

		/// <summary>
		/// Returns default(T) when the field does not exist; a value that Convert.ChangeType cannot
		/// turn into T makes the call throw.
		/// </summary>
		protected T GetField<T>(string pFieldName)
		{
			if (!this.Report.Fields.Contains(pFieldName)) return default(T);
			return (T)Convert.ChangeType(this.Report.Fields[pFieldName].Value, typeof(T));
		}

		/// <summary>
		/// Same as GetField, but over the calculated fields added by SetSettings.
		/// </summary>
		protected T GetCalculatedField<T>(string pFieldName)
		{
			if (!this.Report.CalculatedFields.Contains(pFieldName)) return default(T);
			return (T)Convert.ChangeType(this.Report.CalculatedFields[pFieldName].Value, typeof(T));
		}

		/// <summary>
		/// Matches by section type, not by name, so a page header under any name counts.
		/// </summary>
		private bool IsSectionExist(SectionType pType)
		{
			foreach (GrapeCity.ActiveReports.SectionReportModel.Section section in this.Report.Sections)
			{
				if (section.Type == pType)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// With the default pIfNotExist, both sections are added only when no page header exists;
		/// the footer's own existence is not checked. Both start at zero height and grow as
		/// controls are added.
		/// </summary>
		private void CreatePageHeaderFooter(string pPageHeaderName, string pPageFooterName, bool pIfNotExist = true, float pHeight = 0)
		{
			if (!pIfNotExist || (pIfNotExist && !IsSectionExist(SectionType.PageHeader)))
			{
				GrapeCity.ActiveReports.SectionReportModel.Section lHeader = this.Report.Sections.Add(SectionType.PageHeader, pPageHeaderName);
				GrapeCity.ActiveReports.SectionReportModel.Section lFooter = this.Report.Sections.Add(SectionType.PageFooter, pPageFooterName);
				lHeader.Height = 0;
				lFooter.Height = 0;
			}
		}

		/// <summary>
		/// Joins the enabled parts: the date as dd.MM.yy, the time as HH:mm:ss after one space, and
		/// the AppVersion setting after two spaces. With all options off it returns an empty
		/// string.
		/// </summary>
		private string GetFooterText()
		{
			string lRetVal = "";
            if (Utils.ToBool(this.Settings.Get("PrintDate", SettingType.Variable), false))
            {
                lRetVal += DateTime.Now.ToString("dd.MM.yy");
            }
			if (Utils.ToBool(this.Settings.Get("PrintTime", SettingType.Variable), false))
			{
				lRetVal += (Utils.IsEmpty(lRetVal) ? "" : " ") + DateTime.Now.ToString("HH:mm:ss");
			}
			if (Utils.ToBool(this.Settings.Get("PrintAppVersion", SettingType.Variable), false))
			{
				lRetVal += (Utils.IsEmpty(lRetVal) ? "" : "  ") + Utils.ToStr(this.Settings.Get("AppVersion", SettingType.Variable), "");
			}
			return lRetVal;
		}
		
		/// <summary>
		/// Converts millimetres to centimetres and then uses the ActiveReports centimetre-to-inch
		/// helper; 4 mm goes in as 0.4 cm.
		/// </summary>
		protected float MmToInch(float pValue)
		{
			return SectionReport.CmToInch(pValue / 10);
		}

		/// <summary>
		/// Counts the Environment.NewLine matches found by comparing each pair of characters, plus
		/// one. An empty string gives 1, and "a" + NewLine + "b" gives 2.
		/// </summary>
		private int GetTextLines(string pText)
		{
            int lLines = 1;
            for (int i = 0; i < pText.Length; i++)
            {
                if (i + 1 < pText.Length && pText.Substring(i, 2).Equals(Environment.NewLine))
                {
                    lLines++;
                }
            }
            return lLines;
        }

        /// <summary>
        /// Returns the lowest bottom edge (Top + Height) of any control in the section, but never
        /// less than pMinValue; a null section or one with no controls gives pMinValue.
        /// </summary>
        public float GetSectionMaxHeight(GrapeCity.ActiveReports.SectionReportModel.Section pSection, float pMinValue = 0)
        {
            if (pSection != null)
            {
                if (pSection.Controls.Count > 0)
                {
                    float lMaxHeight = pMinValue;
                    foreach (ARControl lControl in pSection.Controls)
                    {
                        if (lControl.Top + lControl.Height > lMaxHeight)
                        {
                            lMaxHeight = lControl.Top + lControl.Height;
                        }
                    }
                    return lMaxHeight;
                }
                return pMinValue;
            }
            return pMinValue;
        }
        #endregion
    }
}
