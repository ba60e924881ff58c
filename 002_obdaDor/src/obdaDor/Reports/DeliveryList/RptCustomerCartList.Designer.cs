namespace obdaDor.Reports.DeliveryList
{
	/// <summary>
	/// Summary description for RptCustomerCartList.
	/// </summary>
	partial class RptCustomerCartList
	{
		#region ActiveReport Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblName;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblQuantity;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtQuantity;
		private GrapeCity.ActiveReports.Data.Field fldName;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtName;
		private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeaderZas;
		private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooterZas;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtGroup;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupTop;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupBottom;
		private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupFooterDok;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblSumCarts;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumCarts;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblSumFrames;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSumFrames;
		private GrapeCity.ActiveReports.Data.Field fldGroup;
		private GrapeCity.ActiveReports.Data.Field fldGroupID;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDeliveryDate;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblDeliveryDate;
		
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptCustomerCartList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblQuantity = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtQuantity = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtDeliveryDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.fldName = new GrapeCity.ActiveReports.Data.Field();
            this.groupHeaderZas = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtGroup = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineGroupBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblDeliveryDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.groupFooterZas = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.lineGroupFooterDok = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblSumCarts = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtSumCarts = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblSumFrames = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtSumFrames = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.fldGroup = new GrapeCity.ActiveReports.Data.Field();
            this.fldGroupID = new GrapeCity.ActiveReports.Data.Field();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeliveryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSumCarts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumCarts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSumFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblHeading});
            this.pageHeader.Height = 0.6394354F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.1968504F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 0F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-al" +
    "ign: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "{lblHeading::OTPREMNICA - KRACNE}";
            this.lblHeading.Top = 0.1968504F;
            this.lblHeading.Width = 7.090552F;
            // 
            // lblName
            // 
            this.lblName.Height = 0.1653543F;
            this.lblName.HyperLink = null;
            this.lblName.Left = 0F;
            this.lblName.MultiLine = false;
            this.lblName.Name = "lblName";
            this.lblName.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; ddo-char" +
    "-set: 238";
            this.lblName.Text = "{lblName::Kracna}";
            this.lblName.Top = 0.472441F;
            this.lblName.Width = 4.88189F;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Height = 0.1653543F;
            this.lblQuantity.HyperLink = null;
            this.lblQuantity.Left = 6.102363F;
            this.lblQuantity.MultiLine = false;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblQuantity.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-ali" +
    "gn: right; ddo-char-set: 238";
            this.lblQuantity.Text = "{lblQuantity::Broj okvira}";
            this.lblQuantity.Top = 0.472441F;
            this.lblQuantity.Width = 0.984252F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtName,
            this.txtQuantity,
            this.txtDeliveryDate});
            this.detail.Height = 0.1968504F;
            this.detail.Name = "detail";
            // 
            // txtName
            // 
            this.txtName.DataField = "fldName";
            this.txtName.Height = 0.1968504F;
            this.txtName.Left = 0F;
            this.txtName.Name = "txtName";
            this.txtName.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align: middle; dd" +
    "o-char-set: 238";
            this.txtName.Text = null;
            this.txtName.Top = 0F;
            this.txtName.Width = 4.88189F;
            // 
            // txtQuantity
            // 
            this.txtQuantity.DataField = "BrOkvira";
            this.txtQuantity.Height = 0.1968504F;
            this.txtQuantity.Left = 6.102363F;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtQuantity.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: right; vertica" +
    "l-align: middle; ddo-char-set: 238";
            this.txtQuantity.Text = null;
            this.txtQuantity.Top = 0F;
            this.txtQuantity.Width = 0.984252F;
            // 
            // txtDeliveryDate
            // 
            this.txtDeliveryDate.DataField = "DatumOtpreme";
            this.txtDeliveryDate.Height = 0.1968504F;
            this.txtDeliveryDate.Left = 4.88189F;
            this.txtDeliveryDate.Name = "txtDeliveryDate";
            this.txtDeliveryDate.OutputFormat = resources.GetString("txtDeliveryDate.OutputFormat");
            this.txtDeliveryDate.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtDeliveryDate.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: right; vertica" +
    "l-align: middle; ddo-char-set: 238";
            this.txtDeliveryDate.Text = null;
            this.txtDeliveryDate.Top = 0F;
            this.txtDeliveryDate.Width = 1.244094F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Visible = false;
            // 
            // fldName
            // 
            this.fldName.DefaultValue = null;
            this.fldName.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            this.fldName.Formula = "=\"[\" + Sifra + \"] \" + Naziv";
            this.fldName.Name = "fldName";
            this.fldName.Tag = null;
            // 
            // groupHeaderZas
            // 
            this.groupHeaderZas.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtGroup,
            this.lineGroupTop,
            this.lineGroupBottom,
            this.lblName,
            this.lblQuantity,
            this.lblDeliveryDate});
            this.groupHeaderZas.DataField = "fldGroupID";
            this.groupHeaderZas.Height = 0.7083333F;
            this.groupHeaderZas.Name = "groupHeaderZas";
            // 
            // txtGroup
            // 
            this.txtGroup.DataField = "fldGroup";
            this.txtGroup.Height = 0.1574803F;
            this.txtGroup.Left = 0F;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Style = "font-size: 12pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.txtGroup.Text = "Group";
            this.txtGroup.Top = 0.1586614F;
            this.txtGroup.Width = 7.093701F;
            // 
            // lineGroupTop
            // 
            this.lineGroupTop.Height = 0F;
            this.lineGroupTop.Left = 0F;
            this.lineGroupTop.LineWeight = 1F;
            this.lineGroupTop.Name = "lineGroupTop";
            this.lineGroupTop.Top = 0.1098425F;
            this.lineGroupTop.Visible = false;
            this.lineGroupTop.Width = 7.09055F;
            this.lineGroupTop.X1 = 0F;
            this.lineGroupTop.X2 = 7.09055F;
            this.lineGroupTop.Y1 = 0.1098425F;
            this.lineGroupTop.Y2 = 0.1098425F;
            // 
            // lineGroupBottom
            // 
            this.lineGroupBottom.Height = 0F;
            this.lineGroupBottom.Left = 0F;
            this.lineGroupBottom.LineWeight = 2F;
            this.lineGroupBottom.Name = "lineGroupBottom";
            this.lineGroupBottom.Top = 0.6649607F;
            this.lineGroupBottom.Width = 7.09055F;
            this.lineGroupBottom.X1 = 0F;
            this.lineGroupBottom.X2 = 7.09055F;
            this.lineGroupBottom.Y1 = 0.6649607F;
            this.lineGroupBottom.Y2 = 0.6649607F;
            // 
            // lblDeliveryDate
            // 
            this.lblDeliveryDate.Height = 0.1653543F;
            this.lblDeliveryDate.HyperLink = null;
            this.lblDeliveryDate.Left = 4.88189F;
            this.lblDeliveryDate.MultiLine = false;
            this.lblDeliveryDate.Name = "lblDeliveryDate";
            this.lblDeliveryDate.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.lblDeliveryDate.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-al" +
    "ign: right; ddo-char-set: 238";
            this.lblDeliveryDate.Text = "{lblDeliveryDate::Datum otpreme}";
            this.lblDeliveryDate.Top = 0.472441F;
            this.lblDeliveryDate.Width = 1.244094F;
            // 
            // groupFooterZas
            // 
            this.groupFooterZas.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lineGroupFooterDok,
            this.lblSumCarts,
            this.txtSumCarts,
            this.lblSumFrames,
            this.txtSumFrames});
            this.groupFooterZas.Height = 0.5520833F;
            this.groupFooterZas.Name = "groupFooterZas";
            // 
            // lineGroupFooterDok
            // 
            this.lineGroupFooterDok.Height = 0F;
            this.lineGroupFooterDok.Left = 0F;
            this.lineGroupFooterDok.LineWeight = 1F;
            this.lineGroupFooterDok.Name = "lineGroupFooterDok";
            this.lineGroupFooterDok.Top = 0.05354331F;
            this.lineGroupFooterDok.Width = 7.093545F;
            this.lineGroupFooterDok.X1 = 0F;
            this.lineGroupFooterDok.X2 = 7.093545F;
            this.lineGroupFooterDok.Y1 = 0.05354331F;
            this.lineGroupFooterDok.Y2 = 0.05354331F;
            // 
            // lblSumCarts
            // 
            this.lblSumCarts.Height = 0.1574803F;
            this.lblSumCarts.HyperLink = null;
            this.lblSumCarts.Left = 5.196851F;
            this.lblSumCarts.Name = "lblSumCarts";
            this.lblSumCarts.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
            this.lblSumCarts.Text = "{lblSumCarts::Ukupno kracni:}";
            this.lblSumCarts.Top = 0.1055118F;
            this.lblSumCarts.Width = 1.023622F;
            // 
            // txtSumCarts
            // 
            this.txtSumCarts.Height = 0.1574803F;
            this.txtSumCarts.Left = 6.236221F;
            this.txtSumCarts.Name = "txtSumCarts";
            this.txtSumCarts.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumCarts.Style = "text-align: right; ddo-shrink-to-fit: none";
            this.txtSumCarts.SummaryFunc = GrapeCity.ActiveReports.SectionReportModel.SummaryFunc.Count;
            this.txtSumCarts.SummaryGroup = "groupHeaderZas";
            this.txtSumCarts.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtSumCarts.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumCarts.Text = "0";
            this.txtSumCarts.Top = 0.1055118F;
            this.txtSumCarts.Width = 0.8471441F;
            // 
            // lblSumFrames
            // 
            this.lblSumFrames.Height = 0.1574803F;
            this.lblSumFrames.HyperLink = null;
            this.lblSumFrames.Left = 5.196851F;
            this.lblSumFrames.Name = "lblSumFrames";
            this.lblSumFrames.Style = "font-size: 9pt; font-style: italic; font-weight: bold; ddo-char-set: 238";
            this.lblSumFrames.Text = "{lblSumFrames::Ukupno okvira:}";
            this.lblSumFrames.Top = 0.3153544F;
            this.lblSumFrames.Width = 1.023622F;
            // 
            // txtSumFrames
            // 
            this.txtSumFrames.DataField = "BrOkvira";
            this.txtSumFrames.Height = 0.1574803F;
            this.txtSumFrames.Left = 6.236221F;
            this.txtSumFrames.Name = "txtSumFrames";
            this.txtSumFrames.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            this.txtSumFrames.Style = "text-align: right; ddo-shrink-to-fit: none";
            this.txtSumFrames.SummaryGroup = "groupHeaderZas";
            this.txtSumFrames.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtSumFrames.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtSumFrames.Text = "0";
            this.txtSumFrames.Top = 0.3153544F;
            this.txtSumFrames.Width = 0.8471437F;
            // 
            // fldGroup
            // 
            this.fldGroup.DefaultValue = null;
            this.fldGroup.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            this.fldGroup.Formula = "=Zastupnik";
            this.fldGroup.Name = "fldGroup";
            this.fldGroup.Tag = null;
            // 
            // fldGroupID
            // 
            this.fldGroupID.DefaultValue = null;
            this.fldGroupID.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            this.fldGroupID.Formula = "=ZastupnikID";
            this.fldGroupID.Name = "fldGroupID";
            this.fldGroupID.Tag = null;
            // 
            // RptCustomerCartList
            // 
            this.MasterReport = false;
            this.CalculatedFields.Add(this.fldName);
            this.CalculatedFields.Add(this.fldGroup);
            this.CalculatedFields.Add(this.fldGroupID);
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811F;
            this.PageSettings.Margins.Left = 0.5905512F;
            this.PageSettings.Margins.Right = 0.5905512F;
            this.PageSettings.Margins.Top = 0.3937007F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.090551F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderZas);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterZas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight" +
                        ": normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeliveryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSumCarts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumCarts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSumFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
