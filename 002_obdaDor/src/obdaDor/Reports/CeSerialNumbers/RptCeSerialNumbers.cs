/*
 * Prints a list where each detail row shows a calculated name and a quantity, with a subreport
 * beside it that lists serial numbers. At report start, a fresh subreport instance is created and
 * both reports are prepared through ReportUtil. When each detail row is formatted, the subreport
 * gets a DataSource2 view filtered to that row's VrDok, BrDok and BrSt. The subreport is then
 * attached to the row's SubReport control.
 */
using System;
using System.Data;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CeSerialNumbers
{
    public class RptCeSerialNumbers : RptMain
    {
        #region Subreports

        /// <summary>
        /// Created in RptReportStart and reused for every detail row; only its DataSource changes
        /// from row to row.
        /// </summary>
        private SubRptCeSerialNumber _subRptCeSerialNumber;

        #endregion

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeading;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblQuantity;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSerialNumber;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtQuantity;
        private GrapeCity.ActiveReports.Data.Field fldName;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtName;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport subRptCeSerialNumber;

        public RptCeSerialNumbers(ReportSettings pSettings) : base(pSettings)
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            ReportStart += RptReportStart;
            detail.Format += DetailFormat;
        }

        #region Events

        /// <summary>
        /// Only a switch to landscape stretches the heading and the rule to PrintWidth; any other
        /// orientation changes nothing here.
        /// </summary>
        public override void PageOrientationChanged(PageOrientation pPageOrientation)
        {
            if (pPageOrientation == PageOrientation.Landscape)
            {
                lblHeading.Width = PrintWidth;
                lineHeader.Width = PrintWidth;
            }
        }

        private void RptReportStart(object sender, EventArgs e)
        {
            _subRptCeSerialNumber = new SubRptCeSerialNumber(Settings);

            // Only the main report's result is kept in Util; the final argument is false here and
            // true for the subreport.
            Util = ReportUtil.ReportStart(this, "RptCeSerialNumbers", Settings, false);
            ReportUtil.ReportStart(_subRptCeSerialNumber, "SubRptCeSerialNumber", Settings, true);
        }

        private void DetailFormat(object sender, EventArgs e)
        {
            // Each value is quoted with any ' doubled, so BrDok O'1 becomes 'O''1' in the filter;
            // row order comes from the DataSource2OrderBy setting.
            _subRptCeSerialNumber.DataSource = Settings.GetDataSource("DataSource2", "VrDok = '" + Fields["VrDok"].Value.ToStr().Replace("'", "''") + "' AND BrDok = '" + Fields["BrDok"].Value.ToStr().Replace("'", "''") + "' AND BrSt = '" + Fields["BrSt"].Value.ToStr().Replace("'", "''") + "'", Settings.Get("DataSource2OrderBy", SettingType.DataSource).ToStr());
            // Assigning the report after its DataSource is set makes the subreport render with
            // this row's filter.
            subRptCeSerialNumber.Report = _subRptCeSerialNumber;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in inches for A4 paper. fldName is a calculated field that puts
        /// bracketed document tags in front of Naziv.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptCeSerialNumbers));
            pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            lblName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            lblQuantity = new GrapeCity.ActiveReports.SectionReportModel.Label();
            lblSerialNumber = new GrapeCity.ActiveReports.SectionReportModel.Label();
            lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            txtName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            txtQuantity = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            subRptCeSerialNumber = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            fldName = new GrapeCity.ActiveReports.Data.Field();
            ((System.ComponentModel.ISupportInitialize)lblName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblHeading).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblSerialNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
                lblName,
                lblHeading,
                lblQuantity,
                lblSerialNumber,
                lineHeader});
            pageHeader.Height = 1.181102F;
            pageHeader.Name = "pageHeader";
            // 
            // lblName
            // 
            lblName.Height = 0.1653543F;
            lblName.HyperLink = null;
            lblName.Left = 0F;
            lblName.MultiLine = false;
            lblName.Name = "lblName";
            lblName.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            lblName.Text = "{lblName::Identifikacija pozicije}";
            lblName.Top = 0.976378F;
            lblName.Width = 4.330709F;
            // 
            // lblHeading
            // 
            lblHeading.Height = 0.1968504F;
            lblHeading.HyperLink = null;
            lblHeading.Left = 0F;
            lblHeading.Name = "lblHeading";
            lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 14.25pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 238";
            lblHeading.Text = "{lblHeading::CE - SERIJSKI BROJEVI}";
            lblHeading.Top = 0.1968504F;
            lblHeading.Width = 7.090552F;
            // 
            // lblQuantity
            // 
            lblQuantity.Height = 0.1653543F;
            lblQuantity.HyperLink = null;
            lblQuantity.Left = 4.330709F;
            lblQuantity.MultiLine = false;
            lblQuantity.Name = "lblQuantity";
            lblQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            lblQuantity.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 238";
            lblQuantity.Text = "{lblQuantity::Količina}";
            lblQuantity.Top = 0.976378F;
            lblQuantity.Width = 0.5905512F;
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.Height = 0.1653543F;
            lblSerialNumber.HyperLink = null;
            lblSerialNumber.Left = 4.921261F;
            lblSerialNumber.MultiLine = false;
            lblSerialNumber.Name = "lblSerialNumber";
            lblSerialNumber.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            lblSerialNumber.Text = "{lblSerialNumber::Serijski broj}";
            lblSerialNumber.Top = 0.976378F;
            lblSerialNumber.Width = 2.165354F;
            // 
            // lineHeader
            // 
            lineHeader.Height = 0.0001469851F;
            lineHeader.Left = 0F;
            lineHeader.LineWeight = 1F;
            lineHeader.Name = "lineHeader";
            lineHeader.Top = 1.165207F;
            lineHeader.Width = 7.090551F;
            lineHeader.X1 = 0F;
            lineHeader.X2 = 7.090551F;
            lineHeader.Y1 = 1.165354F;
            lineHeader.Y2 = 1.165207F;
            // 
            // detail
            // 
            detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
                txtName,
                txtQuantity,
                subRptCeSerialNumber});
            detail.Height = 0.1968504F;
            detail.Name = "detail";
            // 
            // txtName
            // 
            txtName.DataField = "fldName";
            txtName.Height = 0.1968504F;
            txtName.Left = 0F;
            txtName.Name = "txtName";
            txtName.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align: middle; ddo-char-set: 238";
            txtName.Text = null;
            txtName.Top = 0F;
            txtName.Width = 4.330709F;
            // 
            // txtQuantity
            // 
            txtQuantity.DataField = "Kolicina";
            txtQuantity.Height = 0.1968504F;
            txtQuantity.Left = 4.330709F;
            txtQuantity.Name = "txtQuantity";
            txtQuantity.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 4, 0);
            txtQuantity.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: right; vertical-align: middle; ddo-char-set: 238";
            txtQuantity.Text = null;
            txtQuantity.Top = 0F;
            txtQuantity.Width = 0.5905516F;
            // 
            // subRptCeSerialNumber
            // 
            subRptCeSerialNumber.CloseBorder = false;
            subRptCeSerialNumber.Height = 0.1968504F;
            subRptCeSerialNumber.Left = 4.92126F;
            subRptCeSerialNumber.Name = "subRptCeSerialNumber";
            subRptCeSerialNumber.Report = null;
            subRptCeSerialNumber.ReportName = "SubRptCeSerialNumber";
            subRptCeSerialNumber.Top = 0F;
            subRptCeSerialNumber.Width = 2.165354F;
            // 
            // pageFooter
            // 
            pageFooter.Height = 0F;
            pageFooter.Name = "pageFooter";
            pageFooter.Visible = false;
            // 
            // fldName
            // 
            fldName.DefaultValue = null;
            fldName.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.String;
            fldName.Formula = "=\"[P-\" + (VrDok = \"P\" ? BrDok, BrPon) + \"-\" + BrSt + \"] \" + (VrDok = \"R\" ? \"[R-\" + BrDok + \"] \", \"\") + Naziv";
            fldName.Name = "fldName";
            fldName.Tag = null;
            // 
            // RptCeSerialNumbers
            // 
            MasterReport = false;
            CalculatedFields.Add(fldName);
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0.5511811F;
            PageSettings.Margins.Left = 0.5905512F;
            PageSettings.Margins.Right = 0.5905512F;
            PageSettings.Margins.Top = 0.3937007F;
            PageSettings.Orientation = PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291F;
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716F;
            PrintWidth = 7.090551F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(pageFooter);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)lblName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblHeading).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblQuantity).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblSerialNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtQuantity).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
