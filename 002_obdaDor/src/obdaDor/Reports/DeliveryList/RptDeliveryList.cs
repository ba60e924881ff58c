using System;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;


namespace obdaDor.Reports.DeliveryList
{
	/// <summary>
	/// Extends class RptMain to produce a delivery note report
	/// </summary>
	public partial class RptDeliveryList : RptMain
	{
		#region Custom Properties

		/// <summary>
		/// Format for Customer Name
		/// </summary>
		private string CustomerFormat { get; set; } = "";


		/// <summary>
		/// Custom Customer Name
		/// </summary>
		private string CustomerName { get; set; } = "";


		/// <summary>
		/// Item counter
		/// </summary>
		private int ItemCounter { get; set; } = 1;


		/// <summary>
		/// Item counter 2
		/// </summary>
		private int ItemCounter2 { get; set; } = 1;


		/// <summary>
		/// Mode for showing the object next to the position
		/// </summary>
		private int ShowObject { get; set; } = 2;

		#endregion


		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="pSettings">Report settings</param>
		public RptDeliveryList(ReportSettings pSettings) : base(pSettings)
		{
			InitializeComponent();
			// Init subscribes to sections created by InitializeComponent, so it must run after it.
			Init();
		}


		/// <summary>
		/// Method that initializes the report and handles events subscription
		/// </summary>
		private void Init()
		{
			ReportStart += new EventHandler(RptReportStart);
			FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(RptFetchData);

			// Groups
			groupHeaderZas.Format += new EventHandler(GroupHeaderZasFormat);
			groupHeaderObjekt.Format += new EventHandler(GroupHeaderObjektFormat);
			detail.Format += new EventHandler(DetailFormat);
		}


		/// <summary>
		/// Initialize layout
		/// </summary>
		private void InitLayout()
		{
			// Narrow the document reference field for grouped view
			if (Utils.Utils.ToBool(Settings.Get("GroupByObjects", SettingType.Variable), false))
			{
				// This must happen before the name widths below, which take whatever width is
				// left.
				lblDocRel.Width = Utils.Utils.MmToInches(12);
				txtDocRel.Width = Utils.Utils.MmToInches(12);
			}

			// Calculate width of fields
			lblHeading.Width = PrintWidth;
			txtDate.Width = PrintWidth;
			lineGroupTop.Width = PrintWidth;
			lineGroupBottom.Width = PrintWidth;
			lineGroupFooterDok.Width = PrintWidth;
			txtGroup.Width = PrintWidth;
			// The name column absorbs the remaining print width, so it must be set before the Left
			// positions that chain from it.
			lblName.Width = PrintWidth - lblRb.Width - lblQuantity.Width - lblJm.Width - lblDocRel.Width - lblKracna.Width;
			txtName.Width = PrintWidth - txtRb.Width - txtQuantity.Width - txtJm.Width - txtDocRel.Width - txtKracna.Width;

			// Calculate left of fields
			lblQuantity.Left = lblName.Left + lblName.Width;
			txtQuantity.Left = txtName.Left + txtName.Width;
			lblJm.Left = lblQuantity.Left + lblQuantity.Width;
			txtJm.Left = txtQuantity.Left + txtQuantity.Width;
			lblDocRel.Left = lblJm.Left + lblJm.Width;
			txtDocRel.Left = txtJm.Left + txtJm.Width;
			lblKracna.Left = lblDocRel.Left + lblDocRel.Width;
			txtKracna.Left = txtDocRel.Left + txtDocRel.Width;

			// Set visibility of fields
			lblReceived.Visible = Utils.Utils.ToBool(Settings.Get("ShowSignatures", SettingType.Variable), false);
			lblDelivered.Visible = lblReceived.Visible;
			lineReceived.Visible = lblReceived.Visible;
			lineDelivered.Visible = lblDelivered.Visible;
		}


		/// <summary>
		/// Redraw report on orientation change
		/// </summary>
		/// <param name="pPageOrientation">Page orientation</param>
		public override void PageOrientationChanged(GrapeCity.ActiveReports.Document.Section.PageOrientation pPageOrientation)
		{
			// Only a switch to landscape recalculates the layout.
			if (pPageOrientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape)
			{
				this.InitLayout();
			}
		}


		/// <summary>
		/// Calls InitLayout.
		/// </summary>
		/// <param name="pPageSettings">Page settings</param>
		public override void PageSettingsChanged(GrapeCity.ActiveReports.PageSettings pPageSettings)
		{
			this.InitLayout();
		}


		/// <summary>
		/// Init field values
		/// </summary>
		private void RptReportStart(object sender, EventArgs e)
		{
			// Handle events
			Util = ReportUtil.ReportStart(this, "RptDeliveryList", Settings);

			// With GroupNewPage, each document group starts on a new page.
			groupHeaderZas.NewPage = Utils.Utils.ToBool(Settings.Get("GroupNewPage", SettingType.Variable), false) ? GrapeCity.ActiveReports.SectionReportModel.NewPage.Before : GrapeCity.ActiveReports.SectionReportModel.NewPage.None;
			CustomerFormat = Utils.Utils.ToStr(Settings.Get("CustomerFormat", SettingType.Variable), "");
			// A missing setting yields -1, which replaces the initial 2 and turns object display
			// off.
			ShowObject = Utils.Utils.ToInt(Settings.Get("ShowObject", SettingType.Variable), -1, true);

			// Set fields for grouped view
			if (!Utils.Utils.ToBool(Settings.Get("GroupByObjects", SettingType.Variable), false))
			{
				// Without object grouping, the subgroup key becomes the document number and its
				// header and footer are hidden.
				this.fldSubGroup.Formula = "=BrDok";
				this.groupHeaderObjekt.Visible = false;
				this.groupFooterObjekt.Visible = false;
			}
			else
			{
				this.txtDocRel.DataField = "fldname2";
			}

		}


		/// <summary>
		/// Group 1 format
		/// </summary>
		private void GroupHeaderZasFormat(object sender, EventArgs e)
		{
			txtDate.Text = this.lblDateText.Text + " " + this.GetField<DateTime>("Datum").ToString("dd.MM.yyyy.");
			lblHeading.Text = this.lblHeadingText.Text + " " + this.GetField<string>("BrDok");

			// Restarts row numbering for each document group.
			this.ItemCounter = 1;
		}


		/// <summary>
		/// Group 2 format
		/// </summary>
		private void GroupHeaderObjektFormat(object sender, EventArgs e)
		{
			// Restarts row numbering for each object group.
			this.ItemCounter2 = 1;
		}


		/// <summary>
		/// Detail format
		/// </summary>
		private void DetailFormat(object sender, EventArgs e)
		{
			// The setting picks which counter numbers the rows, so numbering restarts at the
			// object group when grouping by objects and at the document group otherwise.
			txtRb.Text = Utils.Utils.ToBool(Settings.Get("GroupByObjects", SettingType.Variable), false) ? Utils.Utils.ToStr(this.ItemCounter2++) : Utils.Utils.ToStr(this.ItemCounter++);
		}


		/// <summary>
		/// Prepare customer name and row header
		/// Format can include
		/// $Sifra$
		/// $Naziv$
		/// $Adresa$
		/// $Posta$
		/// $Mjesto$
		/// $Drzava$
		/// $AdresaF$
		/// </summary>
		private void RptFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
		{
			if (!Utils.Utils.IsEmpty(this.CustomerFormat))
			{
				// Get custom Customer name
				this.CustomerName = this.CustomerFormat;

				this.CustomerName = this.CustomerName.Replace("$Sifra$", Utils.Utils.ToStr(this.Fields["PartnerID"].Value));
				this.CustomerName = this.CustomerName.Replace("$Naziv$", Utils.Utils.ToStr(this.Fields["Partner"].Value));
				this.CustomerName = this.CustomerName.Replace("$Adresa$", Utils.Utils.ToStr(this.Fields["PartnerAdresa"].Value));
				this.CustomerName = this.CustomerName.Replace("$Posta$", Utils.Utils.ToStr(this.Fields["PartnerPosta"].Value));
				this.CustomerName = this.CustomerName.Replace("$Mjesto$", Utils.Utils.ToStr(this.Fields["PartnerMjesto"].Value));
				this.CustomerName = this.CustomerName.Replace("$Drzava$", Utils.Utils.ToStr(this.Fields["PartnerDrzava"].Value));
				// Joins the address parts and drops each empty part with its separator: "Street
				// 1", "10000", "Town" and an empty country give "Street 1, 10000 Town".
				this.CustomerName = this.CustomerName.Replace("$AdresaF$", Utils.Utils.ToStr(this.Fields["PartnerAdresa"].Value) + (Utils.Utils.IsEmpty(Utils.Utils.ToStr(this.Fields["PartnerPosta"].Value)) ? "" : ", " + Utils.Utils.ToStr(this.Fields["PartnerPosta"].Value)) + (Utils.Utils.IsEmpty(Utils.Utils.ToStr(this.Fields["PartnerMjesto"].Value)) ? "" : " " + Utils.Utils.ToStr(this.Fields["PartnerMjesto"].Value)) + (Utils.Utils.IsEmpty(Utils.Utils.ToStr(this.Fields["PartnerDrzava"].Value)) ? "" : ", " + Utils.Utils.ToStr(this.Fields["PartnerDrzava"].Value)));

				// Overwriting the Partner field per fetched row makes every control bound to it
				// show the formatted customer text instead of the raw name.
				this.Fields["Partner"].Value = this.CustomerName;
			}

			// Show Object
			if (this.ShowObject > 0)
			{
				// Mode 1 always appends the object, mode 2 only when RNStOkv is above zero, and
				// mode 3 only when it is zero, negative or unreadable (read as -1).
				if (this.ShowObject == 1 || (this.ShowObject == 2 && Utils.Utils.ToInt(this.Fields["RNStOkv"].Value, -1, true) > 0) || (this.ShowObject == 3 && Utils.Utils.ToInt(this.Fields["RNStOkv"].Value, -1, true) <= 0))
				{
					this.Fields["Pozicija"].Value = Utils.Utils.ToStr(this.Fields["Pozicija"].Value) + Environment.NewLine + Utils.Utils.ToStr(this.Fields["Objekt"].Value);
				}
			}
		}
	}
}
