using GrapeCity.ActiveReports;
using obdaDor.Utils;
using System;
using System.Collections.Generic;

namespace obdaDor.Reports.BarcodeList
{
    public class SubRptBarcodeList : RptMain
    {
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSerialNumber;

        private string _serialNumber = "";
        private string _barcode = "";

        private List<string> _barcodeList = new List<string>();
        public Dictionary<int, int> BarcodeSizes { get; set; } = new Dictionary<int, int>();

        public SubRptBarcodeList(ReportSettings pSettings)
            : base(pSettings)
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            base.ReportStart += new System.EventHandler(RptReportStart);
            base.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(RptFetchData);
            detail.Format += new EventHandler(DetailFormat);
        }
        private string GetBarcode(int pCncInd, string pBarcode)
        {
            if (Utils.Utils.ToStr(Settings.Get("BarcodeTypes", SettingType.Variable), "").Equals("Svi")
                             || Utils.Utils.IsEmpty(BarcodeSizes) || !BarcodeSizes.ContainsKey(pCncInd) || BarcodeSizes[pCncInd] <= 0
                             || pBarcode.Length <= BarcodeSizes[pCncInd])
                return pBarcode;
            return pBarcode.Substring(0, BarcodeSizes[pCncInd]);
        }
        private void RptReportStart(object sender, EventArgs e)
        {
            txtSerialNumber.Size = new System.Drawing.SizeF(Utils.Utils.ToFloat(Settings.Get("TxtBarcodeSize", SettingType.Variable), -1), txtSerialNumber.Size.Height);
            if (Utils.Utils.ToBool(Settings.Get("ShowBarcodes", SettingType.Variable), false))
                txtSerialNumber.Font = new System.Drawing.Font("Bar-Code 39", 18, System.Drawing.FontStyle.Regular);
        }
        private void RptFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
        {
            _barcode = GetBarcode(GetField<int>("IndCNC"), GetField<string>("Barcode"));
            if (_barcodeList.Contains(_barcode))
            {
                _serialNumber = null;
                return;
            }
            _serialNumber = ((Utils.Utils.ToBool(Settings.Get("ShowBarcodes", SettingType.Variable), false)) ? "*" : "") + _barcode + ((Utils.Utils.ToBool(Settings.Get("ShowBarcodes", SettingType.Variable), false)) ? "*" : "");
            _barcodeList.Add(_barcode);
        }

        private void DetailFormat(object sender, EventArgs e)
        {
            if (_serialNumber != null)
            {
                txtSerialNumber.Text = _serialNumber;
                return;
            }
            txtSerialNumber.Text = null;
            txtSerialNumber.Height = 0f;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            new System.Resources.ResourceManager(typeof(SubRptBarcodeList));
            detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            txtSerialNumber = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)txtSerialNumber).BeginInit();
            // 
            // detail
            // 
            detail.CanShrink = true;
            detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] { txtSerialNumber });
            detail.Height = 0f;
            detail.Name = "detail";
            // 
            // txtSerialNumber
            // 
            txtSerialNumber.CanShrink = true;
            txtSerialNumber.Height = 0.1968504f;
            txtSerialNumber.Left = 0f;
            txtSerialNumber.Name = "txtSerialNumber";
            txtSerialNumber.ShrinkToFit = true;
            txtSerialNumber.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; text-align: right; vertical-align: middle; ddo-char-set: 238; ddo-shrink-to-fit: true";
            txtSerialNumber.Text = null;
            txtSerialNumber.Top = 0f;
            txtSerialNumber.Width = 2.362205f;
            // 
            // SubRptBarcodeList
            // 
            base.PageSettings.DefaultPaperSize = false;
            base.MasterReport = false;
            base.PageSettings.Margins.Bottom = 0f;
            base.PageSettings.Margins.Left = 0f;
            base.PageSettings.Margins.Right = 0f;
            base.PageSettings.Margins.Top = 0f;
            base.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            base.PageSettings.PaperHeight = 11.69291f;
            base.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            base.PageSettings.PaperWidth = 8.267716f;
            base.PrintWidth = 2.362205f;
            base.Sections.Add(detail);
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)txtSerialNumber).EndInit();
        }
    }
}
