/*
 * Renders one spaced serial number per subreport row. FetchData builds a 21-digit string from the
 * CompanyCode and DatabaseCode calculated fields and the BrDok, BrSt, RbKol and IndOkv row fields,
 * then stores it in _serialNumber. The detail Format handler copies that value into the only text
 * box, so FetchData must run before each row is formatted.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using obdaDor.Utils;

namespace obdaDor.Reports.CeSerialNumbers
{
    public class SubRptCeSerialNumber : RptMain
    {
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSerialNumber;

        /// <summary>
        /// Carries the number from FetchData to DetailFormat for the same row.
        /// </summary>
        private string _serialNumber = "";

        public SubRptCeSerialNumber(ReportSettings pSettings) : base(pSettings)
        {
            InitializeComponent();
            Init();
        }
        
        private void Init()
        {
            ReportStart += RptReportStart;
            FetchData += RptFetchData;
            detail.Format += DetailFormat;
        }

        private void RptReportStart(object sender, System.EventArgs e)
        {
        }

        private void RptFetchData(object sender, SectionReport.FetchEventArgs eArgs)
        {
            // Example: company 12, database 3, BrDok "24-123", BrSt 7, RbKol 1, IndOkv 0 give
            // 0012+03+24+40123+007+001+00. The 40123 part is the last five characters of "240123".
            // BrDok needs at least two characters. PadLeft never truncates, so a longer part
            // lengthens the string.
            _serialNumber = GetCalculatedField<string>("CompanyCode").PadLeft(4, '0') + GetCalculatedField<string>("DatabaseCode").PadLeft(2, '0') + GetField<string>("BrDok").Substring(0, 2) + GetField<string>("BrDok").Replace("-", "0").Substring(System.Math.Max(0, GetField<string>("BrDok").Replace("-", "0").Length - 5)).PadLeft(5, '0') + GetField<string>("BrSt").PadLeft(3, '0') + GetField<string>("RbKol").PadLeft(3, '0') + GetField<string>("IndOkv").PadLeft(2, '0');
            // 001203244012300700100 becomes "001 203 244 012 300 700 100". This needs at least 21
            // characters, and any characters beyond 21 are dropped.
            _serialNumber = _serialNumber.Substring(0, 3) + " " + _serialNumber.Substring(3, 3) + " " + _serialNumber.Substring(6, 3) + " " + _serialNumber.Substring(9, 3) + " " + _serialNumber.Substring(12, 3) + " " + _serialNumber.Substring(15, 3) + " " + _serialNumber.Substring(18, 3);
        }

        private void DetailFormat(object sender, System.EventArgs e)
        {
            txtSerialNumber.Text = _serialNumber;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptCeSerialNumber));
            detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            txtSerialNumber = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)txtSerialNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // detail
            // 
            detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
                txtSerialNumber});
            detail.Height = 0.1968504F;
            detail.Name = "detail";
            // 
            // txtSerialNumber
            // 
            txtSerialNumber.Height = 0.1968504F;
            txtSerialNumber.Left = 0F;
            txtSerialNumber.Name = "txtSerialNumber";
            txtSerialNumber.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; vertical-align: middle; ddo-char-set: 238";
            txtSerialNumber.Text = null;
            txtSerialNumber.Top = 0F;
            txtSerialNumber.Width = 2.165354F;
            // 
            // SubRptCeSerialNumber
            // 
            MasterReport = false;
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0F;
            PageSettings.Margins.Left = 0F;
            PageSettings.Margins.Right = 0F;
            PageSettings.Margins.Top = 0F;
            PageSettings.Orientation = PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291F;
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716F;
            PrintWidth = 2.165354F;
            Sections.Add(detail);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)txtSerialNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
