/*
 * Shows one picture in a single detail section, stretched across the print width. Setting
 * ImagePath loads the image when the file exists. ImageHeight sets the picture and the section to
 * the same height, and PrintWidthChanged sets only the picture's width.
 */
using System.Drawing;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Skica pozicije: slika VrDok-BrDok-BrSt.bmp iz mape SketchDir, u visini koju zadaje rezna lista.
    /// </summary>
    public class SubRptSketch : RptMain
    {
        private Detail detail;
        private Picture picSketch;
        private string _imagePath = "";

        public SubRptSketch(ReportSettings pSettings) : base(pSettings)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Putanja slike skice (.bmp).
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                _imagePath = value;
                // A missing file clears the picture instead of raising an error, so the section
                // prints blank at its set height.
                picSketch.Image = System.IO.File.Exists(value) ? Image.FromFile(value) : null;
            }
        }

        /// <summary>
        /// Visina skice (inči).
        /// </summary>
        public float ImageHeight
        {
            get { return picSketch.Height; }
            set
            {
                // The section follows the picture's height, so no space is left below it.
                picSketch.Height = value;
                detail.Height = value;
            }
        }

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;
            // Only the width changes here; since the picture stretches to its bounds, the image's
            // proportions follow this width and ImageHeight.
            picSketch.Width = pPrintWidth;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            detail = new Detail();
            picSketch = new Picture();
            ((System.ComponentModel.ISupportInitialize)picSketch).BeginInit();

            detail.Controls.AddRange(new ARControl[] { picSketch });
            detail.Height = 1f;
            detail.Name = "detail";

            picSketch.Name = "picSketch";
            picSketch.SizeMode = SizeModes.Stretch;
            picSketch.Left = 0f;
            picSketch.Top = 0f;
            picSketch.Width = 1f;
            picSketch.Height = 1f;

            MasterReport = false;
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0f;
            PageSettings.Margins.Left = 0f;
            PageSettings.Margins.Right = 0f;
            PageSettings.Margins.Top = 0f;
            PageSettings.Orientation = PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291f;
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716f;
            PrintWidth = 1f;
            Sections.Add(detail);
            ((System.ComponentModel.ISupportInitialize)picSketch).EndInit();
        }
    }
}
