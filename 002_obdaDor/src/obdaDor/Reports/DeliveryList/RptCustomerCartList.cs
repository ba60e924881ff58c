/*
 * Prints detail rows grouped by the calculated ZastupnikID field, with group-footer totals: a row
 * count, and a sum of BrOkvira. At report start, settings decide whether each group starts a new
 * page and supply an optional template; FetchData then uses the template to rewrite each row's
 * Zastupnik value, which the group header shows. The footer's Format handler shows or hides the
 * totals and sizes the footer. Page-setting changes re-run the column layout.
 */
using System;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Extensibility;

using obdaDor.Utils;

namespace obdaDor.Reports.DeliveryList
{
	using Utils = obdaDor.Utils.Utils;

	/// <summary>
	/// Summary description for RptCustomerCartList.
	/// </summary>
	public partial class RptCustomerCartList : RptMain
	{
		public RptCustomerCartList(ReportSettings pSettings) : base (pSettings)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it attaches a handler to groupFooterZas,
			// which is created there.
			Init();
		}
		
		/// <summary>
		/// Read at report start; while empty, FetchData leaves Zastupnik unchanged.
		/// </summary>
		private string CustomerFormat { get; set; } = "";
		private string CustomerName { get; set; } = "";
			
		#region Methods
		
		private void Init()
		{
			ReportStart += new EventHandler(RptReportStart);
			FetchData += new FetchEventHandler(RptFetchData);
			groupFooterZas.Format += new EventHandler(GroupFooterFormat);
		}
		
		private void InitLayout()
		{	
			// With the setting off, the date columns get zero width, and the name column below
			// absorbs the space: PrintWidth 7.09 − quantity 0.984 − date 0 = name 6.106.
			if( !Utils.ToBool( Settings.Get( "PrintDeliveryDate", SettingType.Variable ), false  ) )
			{
				lblDeliveryDate.Width = 0;
				txtDeliveryDate.Width = 0;
			}

			// init widths
			lineGroupTop.Width = PrintWidth;
			lineGroupBottom.Width = PrintWidth;
			lineGroupFooterDok.Width = PrintWidth;
			txtGroup.Width = PrintWidth;
			// The name column takes whatever width is left, so the date widths must already be
			// final here.
			lblName.Width = PrintWidth - lblQuantity.Width - lblDeliveryDate.Width;
			txtName.Width = PrintWidth - txtQuantity.Width - txtDeliveryDate.Width;
			
			// init lefts
			lblDeliveryDate.Left = lblName.Left + lblName.Width;
			txtDeliveryDate.Left = txtName.Left + txtName.Width;
			// Lefts are chained name → date → quantity, so the quantity column ends exactly at
			// PrintWidth.
			lblQuantity.Left = lblDeliveryDate.Left + lblDeliveryDate.Width;	
			txtQuantity.Left = txtDeliveryDate.Left + txtDeliveryDate.Width;

			// Totals are right-aligned to PrintWidth, with each label placed directly to its left.
			txtSumCarts.Left = PrintWidth - txtSumCarts.Width;
			txtSumFrames.Left = PrintWidth - txtSumFrames.Width;
			lblSumCarts.Left = txtSumCarts.Left - lblSumCarts.Width;
			lblSumFrames.Left = txtSumFrames.Left - lblSumFrames.Width;
		}
		
		public override void PageOrientationChanged( PageOrientation pPageOrientation )
		{
			// Only a switch to landscape re-runs the layout; portrait keeps the designer
			// positions.
			if( pPageOrientation == PageOrientation.Landscape )
			{
				InitLayout();
			}
		}
		
		public override void PageSettingsChanged( PageSettings pPageSettings )
		{
			InitLayout();
		}
		
		#endregion
		
		#region Event
		
		void RptFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
		{
			if( !Utils.IsEmpty( CustomerFormat ) )
			{
				CustomerName = CustomerFormat;
				// Each placeholder gets the current row's value, and a null value becomes an empty
				// string.
				CustomerName = CustomerName.Replace( "$Sifra$",   Utils.ToStr( Fields[ "ZastupnikID" ].Value, "" ) );
				CustomerName = CustomerName.Replace( "$Naziv$",   Utils.ToStr( Fields[ "Zastupnik" ].Value, "" ) );
				CustomerName = CustomerName.Replace( "$Adresa$",  Utils.ToStr( Fields[ "ZasAdresa" ].Value, "" ) );
				CustomerName = CustomerName.Replace( "$Posta$",   Utils.ToStr( Fields[ "ZasPosta" ].Value, "" ) );
				CustomerName = CustomerName.Replace( "$Mjesto$",  Utils.ToStr( Fields[ "ZasMjesto" ].Value, "" ) );
				CustomerName = CustomerName.Replace( "$Drzava$",  Utils.ToStr( Fields[ "ZasDrzava" ].Value, "" ) );
				// Joins the address parts and drops the separator of any empty part: "A", "", "B",
				// "C" gives "A B, C".
				CustomerName = CustomerName.Replace( "$AdresaF$",
				                                     Utils.ToStr( Fields[ "ZasAdresa" ].Value, "" ) +
				                                     ( Utils.IsEmpty( Utils.ToStr( Fields[ "ZasPosta" ].Value, "" ) ) ? "" : ", " + Utils.ToStr( Fields[ "ZasPosta" ].Value, "" ) ) +
				                                     ( Utils.IsEmpty( Utils.ToStr( Fields[ "ZasMjesto" ].Value, "" ) ) ? "" : " " + Utils.ToStr( Fields[ "ZasMjesto" ].Value, "" ) ) +
				                                     ( Utils.IsEmpty( Utils.ToStr( Fields[ "ZasDrzava" ].Value, "" ) ) ? "" : ", " + Utils.ToStr( Fields[ "ZasDrzava" ].Value, "" ) )
				                                   );

				// The group header shows this rewritten text through fldGroup, while grouping
				// still keys on ZastupnikID.
				Fields[ "Zastupnik" ].Value = CustomerName;
			}
		}
		
		void GroupFooterFormat(object sender, EventArgs e)
		{
			lblSumCarts.Visible = Utils.ToBool( Settings.Get( "GroupSumCarts", SettingType.Variable ), false  );
			txtSumCarts.Visible = lblSumCarts.Visible;		

			lblSumFrames.Visible = Utils.ToBool( Settings.Get( "GroupSumFrames", SettingType.Variable ), false  );
			txtSumFrames.Visible = lblSumFrames.Visible;		
			
			// When only the frames total shows, it moves up into the carts row so no gap is left.
			if( !lblSumCarts.Visible && lblSumFrames.Visible )
			{
				lblSumFrames.Top = lblSumCarts.Top;
				txtSumFrames.Top = txtSumCarts.Top;
			}

			// The footer is 0.4 cm plus 0.4 cm for each visible total; both visible gives 1.2 cm.
			groupFooterZas.Height = Utils.CmToInches( 0.4f ) + ( lblSumCarts.Visible ? Utils.CmToInches( 0.4f ) : 0 ) + ( lblSumFrames.Visible ? Utils.CmToInches( 0.4f ) : 0 );
		}
		void RptReportStart(object sender, EventArgs e)
		{
			Util = ReportUtil.ReportStart( this, "RptCustomerCartList", Settings, false );
			// Starts every representative group on a new page.
			groupHeaderZas.NewPage = Utils.ToBool( Settings.Get( "GroupNewPage", SettingType.Variable ), false ) ? NewPage.Before : NewPage.None;
			
			CustomerFormat = Utils.ToStr( Settings.Get( "CustomerFormat", SettingType.Variable ), "" );
		}
				
		#endregion
		
		#region Dispose

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion
    }
}
