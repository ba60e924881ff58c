namespace obdaDor.Reports.Invoice
{
    public partial class SubRptDiscountRecapitulation
    {
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeaderTax;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooterTax;
        private GrapeCity.ActiveReports.SectionReportModel.Label txtDiscountName;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDiscount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrency;
        private GrapeCity.ActiveReports.Data.Field fldDiscountName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmountWithDiscount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmountWithDiscount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrencyAmountWithDiscount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGroupTax;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineGroupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetail;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineAmountWithDiscount;

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptDiscountRecapitulation));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtDiscountName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtCurrency = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineDetail = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.lblAmountWithDiscount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAmountWithDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtCurrencyAmountWithDiscount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineAmountWithDiscount = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.groupHeaderTax = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.lblGroupTax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineGroupHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooterTax = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.fldDiscountName = new GrapeCity.ActiveReports.Data.Field();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountWithDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountWithDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountWithDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupTax)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtDiscountName,
            this.txtDiscount,
            this.txtCurrency,
            this.lineDetail});
            this.detail.Height = 0.1968504F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtDiscountName
            // 
            this.txtDiscountName.DataField = "fldDiscountName";
            this.txtDiscountName.Height = 0.1968504F;
            this.txtDiscountName.HyperLink = null;
            this.txtDiscountName.Left = 0F;
            this.txtDiscountName.MultiLine = false;
            this.txtDiscountName.Name = "txtDiscountName";
            this.txtDiscountName.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.txtDiscountName.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
            this.txtDiscountName.Text = "";
            this.txtDiscountName.Top = 0F;
            this.txtDiscountName.Width = 2.244095F;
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
            this.txtDiscount.Top = 0F;
            this.txtDiscount.Width = 1.181102F;
            // 
            // txtCurrency
            // 
            this.txtCurrency.DataField = "InvCurrency";
            this.txtCurrency.DistinctField = "";
            this.txtCurrency.Height = 0.1968504F;
            this.txtCurrency.Left = 3.425197F;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
            this.txtCurrency.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 238";
            this.txtCurrency.SummaryGroup = "";
            this.txtCurrency.Text = null;
            this.txtCurrency.Top = 0F;
            this.txtCurrency.Width = 0.511811F;
            // 
            // lineDetail
            // 
            this.lineDetail.Height = 0F;
            this.lineDetail.Left = 0F;
            this.lineDetail.LineWeight = 1F;
            this.lineDetail.Name = "lineDetail";
            this.lineDetail.Top = 0F;
            this.lineDetail.Width = 3.9375F;
            this.lineDetail.X1 = 0F;
            this.lineDetail.X2 = 3.9375F;
            this.lineDetail.Y1 = 0F;
            this.lineDetail.Y2 = 0F;
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAmountWithDiscount,
            this.txtAmountWithDiscount,
            this.txtCurrencyAmountWithDiscount,
            this.lineAmountWithDiscount});
            this.reportHeader.Height = 0.1968504F;
            this.reportHeader.Name = "reportHeader";
            // 
            // lblAmountWithDiscount
            // 
            this.lblAmountWithDiscount.DataField = "";
            this.lblAmountWithDiscount.Height = 0.1968504F;
            this.lblAmountWithDiscount.HyperLink = null;
            this.lblAmountWithDiscount.Left = 0F;
            this.lblAmountWithDiscount.MultiLine = false;
            this.lblAmountWithDiscount.Name = "lblAmountWithDiscount";
            this.lblAmountWithDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.lblAmountWithDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: left";
            this.lblAmountWithDiscount.Text = "{lblAmountWithDiscount::Ukupno s popustom:}";
            this.lblAmountWithDiscount.Top = 0.01968504F;
            this.lblAmountWithDiscount.Width = 2.244095F;
            // 
            // txtAmountWithDiscount
            // 
            this.txtAmountWithDiscount.CanGrow = false;
            this.txtAmountWithDiscount.DataField = "AmountWithCurrency";
            this.txtAmountWithDiscount.DistinctField = "";
            this.txtAmountWithDiscount.Height = 0.1968504F;
            this.txtAmountWithDiscount.Left = 2.244095F;
            this.txtAmountWithDiscount.MultiLine = false;
            this.txtAmountWithDiscount.Name = "txtAmountWithDiscount";
            this.txtAmountWithDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-weight: bold; text-align: right; ddo-shrink-to-fit: none";
            this.txtAmountWithDiscount.SummaryGroup = "";
            this.txtAmountWithDiscount.Text = null;
            this.txtAmountWithDiscount.Top = 0.01968504F;
            this.txtAmountWithDiscount.Width = 1.181102F;
            // 
            // txtCurrencyAmountWithDiscount
            // 
            this.txtCurrencyAmountWithDiscount.DataField = "InvCurrency";
            this.txtCurrencyAmountWithDiscount.DistinctField = "";
            this.txtCurrencyAmountWithDiscount.Height = 0.1968504F;
            this.txtCurrencyAmountWithDiscount.Left = 3.425197F;
            this.txtCurrencyAmountWithDiscount.Name = "txtCurrencyAmountWithDiscount";
            this.txtCurrencyAmountWithDiscount.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 2, 0);
            this.txtCurrencyAmountWithDiscount.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: left; ddo-char-set: 238";
            this.txtCurrencyAmountWithDiscount.SummaryGroup = "";
            this.txtCurrencyAmountWithDiscount.Text = null;
            this.txtCurrencyAmountWithDiscount.Top = 0.01968504F;
            this.txtCurrencyAmountWithDiscount.Width = 0.511811F;
            // 
            // lineAmountWithDiscount
            // 
            this.lineAmountWithDiscount.Height = 0F;
            this.lineAmountWithDiscount.Left = 0F;
            this.lineAmountWithDiscount.LineWeight = 1F;
            this.lineAmountWithDiscount.Name = "lineAmountWithDiscount";
            this.lineAmountWithDiscount.Top = 0F;
            this.lineAmountWithDiscount.Width = 3.9375F;
            this.lineAmountWithDiscount.X1 = 0F;
            this.lineAmountWithDiscount.X2 = 3.9375F;
            this.lineAmountWithDiscount.Y1 = 0F;
            this.lineAmountWithDiscount.Y2 = 0F;
            // 
            // reportFooter
            // 
            this.reportFooter.Height = 0.1458333F;
            this.reportFooter.Name = "reportFooter";
            // 
            // groupHeaderTax
            // 
            this.groupHeaderTax.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblGroupTax,
            this.lineGroupHeader});
            this.groupHeaderTax.DataField = "Tax";
            this.groupHeaderTax.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.All;
            this.groupHeaderTax.Height = 0.3010171F;
            this.groupHeaderTax.Name = "groupHeaderTax";
            // 
            // lblGroupTax
            // 
            this.lblGroupTax.DataField = "";
            this.lblGroupTax.Height = 0.1968504F;
            this.lblGroupTax.HyperLink = null;
            this.lblGroupTax.Left = 0F;
            this.lblGroupTax.Name = "lblGroupTax";
            this.lblGroupTax.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.lblGroupTax.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            this.lblGroupTax.Text = "{lblGroupTax::Rekapitulacija rabata (PDV $Tax$%)}";
            this.lblGroupTax.Top = 0.09842519F;
            this.lblGroupTax.Width = 3.937008F;
            // 
            // lineGroupHeader
            // 
            this.lineGroupHeader.Height = 0F;
            this.lineGroupHeader.Left = 0F;
            this.lineGroupHeader.LineWeight = 1F;
            this.lineGroupHeader.Name = "lineGroupHeader";
            this.lineGroupHeader.Top = 0.2952756F;
            this.lineGroupHeader.Width = 3.9375F;
            this.lineGroupHeader.X1 = 0F;
            this.lineGroupHeader.X2 = 3.9375F;
            this.lineGroupHeader.Y1 = 0.2952756F;
            this.lineGroupHeader.Y2 = 0.2952756F;
            // 
            // groupFooterTax
            // 
            this.groupFooterTax.Height = 0F;
            this.groupFooterTax.KeepTogether = true;
            this.groupFooterTax.Name = "groupFooterTax";
            // 
            // fldDiscountName
            // 
            this.fldDiscountName.DefaultValue = null;
            this.fldDiscountName.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            this.fldDiscountName.Formula = "=DiscountName + (Discount > 0 ? \": \" + Discount.ToString(\"#,##0.##\") + \" %\"  : \":\") ";
            this.fldDiscountName.Name = "fldDiscountName";
            this.fldDiscountName.Tag = null;
            // 
            // SubRptDiscountRecapitulation
            // 
            this.CalculatedFields.Add(this.fldDiscountName);
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.9375F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.groupHeaderTax);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterTax);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountWithDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountWithDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyAmountWithDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupTax)).EndInit();
        }
    }
}
