/*
 * Prints one consent page per partner. The group header on IDPartner starts each new page with the
 * heading and a customer block, the detail section holds the consent text, and the group footer
 * prints the date and a signature line. ReportStart loads the CustomerFormat and GDPRText
 * variables. FetchData builds each record's customer block by replacing the $…$ placeholders, and
 * the footer's Format handler writes the date. Changes to page settings or orientation run
 * InitLayout to fit the controls to the print width.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.GDPRDocument
{
	/// <summary>
	/// Privola / obavijest o obradi osobnih podataka (GDPR) za jednog partnera po stranici.
	/// Izvorna klasa nije dio projekta: napisana je prema nazivu i pozivatelju (ReportUtil.GetReport) u obrascu ostalih reporta.
	/// Podaci: DataSource (IDPartner, Naziv, Adresa, Posta, Mjesto, Drzava, OIB, Email, Telefon, Datum);
	/// varijable: GDPRText (tekst ili RTF), CustomerFormat ($Naziv$ $Adresa$ $Posta$ $Mjesto$ $Drzava$ $AdresaF$ $OIB$ $Email$ $Telefon$ $NoviRed$).
	/// </summary>
	public class RptGDPRDocument : RptMain
	{
		/// <summary>
		/// While this is empty, RptFetchData falls back to its built-in customer format.
		/// </summary>
		private string CustomerFormat { get; set; } = "";

		public RptGDPRDocument(ReportSettings pSettings) : base(pSettings)
		{
			InitializeComponent();
			// Init comes after InitializeComponent because it hooks groupFooterPartner, which
			// InitializeComponent creates.
			Init();
		}

		#region Methods

		private void Init()
		{
			ReportStart += RptReportStart;
			FetchData += RptFetchData;
			groupFooterPartner.Format += GroupFooterPartnerFormat;
		}

		private void InitLayout()
		{
			lblHeading.Width = PrintWidth;
			txtCustomer.Width = PrintWidth - txtCustomer.Left;
			rtxtText.Width = PrintWidth;
			// The signature line keeps its 2.5-inch width and is moved to end at the right edge:
			// at 7.09 inches it starts at 4.59, the same as the designer values.
			lineSignature.Left = PrintWidth - lineSignature.Width;
			lineSignature.X1 = lineSignature.Left;
			lineSignature.X2 = PrintWidth;
			lblSignature.Left = lineSignature.Left;
		}

		public override void PageOrientationChanged(PageOrientation pPageOrientation)
		{
			InitLayout();
		}

		public override void PageSettingsChanged(PageSettings pPageSettings)
		{
			InitLayout();
		}

		#endregion

		#region Events

		private void RptReportStart(object sender, EventArgs e)
		{
			Util = ReportUtil.ReportStart(this, "RptGDPRDocument", Settings, false);

			CustomerFormat = Utils.Utils.ToStr(Settings.Get("CustomerFormat", SettingType.Variable), "");

			string lText = Utils.Utils.ToStr(Settings.Get("GDPRText", SettingType.Variable), "");
			// The text is loaded as RTF only when it contains both "rtf1" and "{"; any other text
			// is shown as plain text.
			if (lText.Contains(@"rtf1") && lText.Contains(@"{"))
			{
				rtxtText.RTF = lText;
			}
			else
			{
				rtxtText.Text = lText;
			}
		}

		private void RptFetchData(object sender, SectionReport.FetchEventArgs eArgs)
		{
			// Empty parts are left out together with their separators: Adresa "A", Posta "P",
			// Mjesto "M" and an empty Drzava give "A, P M".
			string lAdresaF = Utils.Utils.ToStr(Fields["Adresa"].Value, "")
				+ (Utils.Utils.IsEmpty(Utils.Utils.ToStr(Fields["Posta"].Value, "")) ? "" : ", " + Utils.Utils.ToStr(Fields["Posta"].Value, ""))
				+ (Utils.Utils.IsEmpty(Utils.Utils.ToStr(Fields["Mjesto"].Value, "")) ? "" : " " + Utils.Utils.ToStr(Fields["Mjesto"].Value, ""))
				+ (Utils.Utils.IsEmpty(Utils.Utils.ToStr(Fields["Drzava"].Value, "")) ? "" : ", " + Utils.Utils.ToStr(Fields["Drzava"].Value, ""));

			// The default format puts the name, the formatted address and an OIB line on separate
			// rows, taking the OIB label from the hidden lblOib.
			string lCustomer = Utils.Utils.IsEmpty(CustomerFormat) ? "$Naziv$$NoviRed$$AdresaF$$NoviRed$" + lblOib.Text + " $OIB$" : CustomerFormat;
			// A placeholder that the format does not contain is simply not used, and any text that
			// is not a known placeholder stays as typed.
			lCustomer = lCustomer.Replace("$Naziv$", Utils.Utils.ToStr(Fields["Naziv"].Value, ""));
			lCustomer = lCustomer.Replace("$Adresa$", Utils.Utils.ToStr(Fields["Adresa"].Value, ""));
			lCustomer = lCustomer.Replace("$Posta$", Utils.Utils.ToStr(Fields["Posta"].Value, ""));
			lCustomer = lCustomer.Replace("$Mjesto$", Utils.Utils.ToStr(Fields["Mjesto"].Value, ""));
			lCustomer = lCustomer.Replace("$Drzava$", Utils.Utils.ToStr(Fields["Drzava"].Value, ""));
			lCustomer = lCustomer.Replace("$AdresaF$", lAdresaF);
			lCustomer = lCustomer.Replace("$OIB$", Utils.Utils.ToStr(Fields["OIB"].Value, ""));
			lCustomer = lCustomer.Replace("$Email$", Utils.Utils.ToStr(Fields["Email"].Value, ""));
			lCustomer = lCustomer.Replace("$Telefon$", Utils.Utils.ToStr(Fields["Telefon"].Value, ""));
			// $NoviRed$ becomes the platform's line break.
			lCustomer = lCustomer.Replace("$NoviRed$", Environment.NewLine);

			txtCustomer.Text = lCustomer;
		}

		private void GroupFooterPartnerFormat(object sender, EventArgs e)
		{
			// The hidden lblDate text comes first, then the Datum field written as day.month.year
			// with a trailing dot.
			txtDate.Text = lblDate.Text + " " + GetField<DateTime>("Datum").ToString("dd.MM.yyyy.");
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region ActiveReport Designer generated code

		/// <summary>
		/// lblOib and lblDate are hidden, zero-high labels whose text is only read by code.
		/// </summary>
		private PageHeader pageHeader;
		private GroupHeader groupHeaderPartner;
		private Detail detail;
		private GroupFooter groupFooterPartner;
		private PageFooter pageFooter;
		private Label lblHeading;
		private Label lblCustomer;
		private Label lblOib;
		private TextBox txtCustomer;
		private RichTextBox rtxtText;
		private Label lblDate;
		private TextBox txtDate;
		private Line lineSignature;
		private Label lblSignature;

		/// <summary>
		/// Lays out the sections in inches for a 7.09-inch print width on A4; InitLayout later fits
		/// the widths to the actual page.
		/// </summary>
		private void InitializeComponent()
		{
			pageHeader = new PageHeader();
			groupHeaderPartner = new GroupHeader();
			detail = new Detail();
			groupFooterPartner = new GroupFooter();
			pageFooter = new PageFooter();
			lblHeading = new Label();
			lblCustomer = new Label();
			lblOib = new Label();
			txtCustomer = new TextBox();
			rtxtText = new RichTextBox();
			lblDate = new Label();
			txtDate = new TextBox();
			lineSignature = new Line();
			lblSignature = new Label();
			((System.ComponentModel.ISupportInitialize)lblHeading).BeginInit();
			((System.ComponentModel.ISupportInitialize)lblCustomer).BeginInit();
			((System.ComponentModel.ISupportInitialize)lblOib).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtCustomer).BeginInit();
			((System.ComponentModel.ISupportInitialize)lblDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)lblSignature).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			// 
			// pageHeader
			// 
			pageHeader.Height = 0f;
			pageHeader.Name = "pageHeader";
			// 
			// groupHeaderPartner
			// 
			groupHeaderPartner.Controls.AddRange(new ARControl[] { lblHeading, lblCustomer, txtCustomer, lblOib });
			groupHeaderPartner.DataField = "IDPartner";
			groupHeaderPartner.Height = 1.3f;
			groupHeaderPartner.Name = "groupHeaderPartner";
			groupHeaderPartner.NewPage = NewPage.Before;
			// 
			// lblHeading
			// 
			lblHeading.Height = 0.3f;
			lblHeading.Left = 0f;
			lblHeading.Name = "lblHeading";
			lblHeading.Style = "font-size: 14pt; font-weight: bold; text-align: center";
			lblHeading.Text = "{lblHeading::PRIVOLA ZA OBRADU OSOBNIH PODATAKA}";
			lblHeading.Top = 0.1f;
			lblHeading.Width = 7.09f;
			// 
			// lblCustomer
			// 
			lblCustomer.Height = 0.2f;
			lblCustomer.Left = 0f;
			lblCustomer.Name = "lblCustomer";
			lblCustomer.Style = "font-size: 10pt; font-weight: bold";
			lblCustomer.Text = "{lblCustomer::Ispitanik:}";
			lblCustomer.Top = 0.6f;
			lblCustomer.Width = 1.2f;
			// 
			// txtCustomer
			// 
			txtCustomer.CanGrow = true;
			txtCustomer.Height = 0.6f;
			txtCustomer.Left = 1.2f;
			txtCustomer.MultiLine = true;
			txtCustomer.Name = "txtCustomer";
			txtCustomer.Style = "font-size: 10pt";
			txtCustomer.Text = null;
			txtCustomer.Top = 0.6f;
			txtCustomer.Width = 5.89f;
			// 
			// lblOib (tekst oznake za format kupca, ne ispisuje se)
			// 
			lblOib.Height = 0f;
			lblOib.Name = "lblOib";
			lblOib.Text = "{lblOib::OIB:}";
			lblOib.Visible = false;
			// 
			// detail
			// 
			detail.Controls.AddRange(new ARControl[] { rtxtText });
			detail.Height = 0.3f;
			detail.Name = "detail";
			// 
			// rtxtText
			// 
			rtxtText.Height = 0.3f;
			rtxtText.Left = 0f;
			rtxtText.Name = "rtxtText";
			rtxtText.Top = 0.1f;
			rtxtText.Width = 7.09f;
			// 
			// groupFooterPartner
			// 
			groupFooterPartner.Controls.AddRange(new ARControl[] { lblDate, txtDate, lineSignature, lblSignature });
			groupFooterPartner.Height = 1.2f;
			groupFooterPartner.Name = "groupFooterPartner";
			// 
			// lblDate (tekst oznake datuma, ne ispisuje se)
			// 
			lblDate.Height = 0f;
			lblDate.Name = "lblDate";
			lblDate.Text = "{lblDate::Datum:}";
			lblDate.Visible = false;
			// 
			// txtDate
			// 
			txtDate.Height = 0.2f;
			txtDate.Left = 0f;
			txtDate.Name = "txtDate";
			txtDate.Style = "font-size: 10pt";
			txtDate.Text = null;
			txtDate.Top = 0.4f;
			txtDate.Width = 3f;
			// 
			// lineSignature
			// 
			lineSignature.Height = 0f;
			lineSignature.Left = 4.59f;
			lineSignature.LineWeight = 1f;
			lineSignature.Name = "lineSignature";
			lineSignature.Top = 0.6f;
			lineSignature.Width = 2.5f;
			lineSignature.X1 = 4.59f;
			lineSignature.X2 = 7.09f;
			lineSignature.Y1 = 0.6f;
			lineSignature.Y2 = 0.6f;
			// 
			// lblSignature
			// 
			lblSignature.Height = 0.2f;
			lblSignature.Left = 4.59f;
			lblSignature.Name = "lblSignature";
			lblSignature.Style = "font-size: 8pt; text-align: center";
			lblSignature.Text = "{lblSignature::(potpis ispitanika)}";
			lblSignature.Top = 0.65f;
			lblSignature.Width = 2.5f;
			// 
			// pageFooter
			// 
			pageFooter.Height = 0f;
			pageFooter.Name = "pageFooter";
			// 
			// RptGDPRDocument
			// 
			MasterReport = false;
			PageSettings.DefaultPaperSize = false;
			PageSettings.Margins.Bottom = 0.5511811f;
			PageSettings.Margins.Left = 0.5905512f;
			PageSettings.Margins.Right = 0.5905512f;
			PageSettings.Margins.Top = 0.3937008f;
			PageSettings.Orientation = PageOrientation.Portrait;
			PageSettings.PaperHeight = 11.69291f;
			PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			PageSettings.PaperWidth = 8.267716f;
			PrintWidth = 7.09f;
			Sections.Add(pageHeader);
			Sections.Add(groupHeaderPartner);
			Sections.Add(detail);
			Sections.Add(groupFooterPartner);
			Sections.Add(pageFooter);
			StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			((System.ComponentModel.ISupportInitialize)lblHeading).EndInit();
			((System.ComponentModel.ISupportInitialize)lblCustomer).EndInit();
			((System.ComponentModel.ISupportInitialize)lblOib).EndInit();
			((System.ComponentModel.ISupportInitialize)txtCustomer).EndInit();
			((System.ComponentModel.ISupportInitialize)lblDate).EndInit();
			((System.ComponentModel.ISupportInitialize)txtDate).EndInit();
			((System.ComponentModel.ISupportInitialize)lblSignature).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}

		#endregion
	}
}
