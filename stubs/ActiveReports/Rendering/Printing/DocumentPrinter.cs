// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// sends the pages of a SectionDocument to a printer through System.Drawing.Printing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Rendering.Printing
{
    internal class DocumentPrinter
    {
        // resolution of the picture of a page sent to the printer
        private const float PictureDpi = 150f;

        private readonly SectionDocument mDocument;
        private int mNextPage;
        private int mLastPage;

        public DocumentPrinter(SectionDocument pDocument, string pName)
        {
            mDocument = pDocument;
            PrintDocument = new PrintDocument();
            PrintDocument.DocumentName = string.IsNullOrEmpty(pName) ? "Report" : pName;
            PrintDocument.PrinterSettings.MinimumPage = 1;
            PrintDocument.PrinterSettings.MaximumPage = pDocument.Pages.Count;
            PrintDocument.PrinterSettings.FromPage = 1;
            PrintDocument.PrinterSettings.ToPage = pDocument.Pages.Count;
            PrintDocument.BeginPrint += DocumentBeginPrint;
            PrintDocument.QueryPageSettings += DocumentQueryPageSettings;
            PrintDocument.PrintPage += DocumentPrintPage;
        }

        public PrintDocument PrintDocument { get; }

        /// <summary>Prints the pages (those of the print range the dialog chose); gives the error, or null.</summary>
        public Exception Print(bool pShowProgress)
        {
            try
            {
                if (!PrintDocument.PrinterSettings.IsValid)
                {
                    // no printer (none installed, or no print system at all): say so instead of waiting for one
                    throw new InvalidPrinterException(PrintDocument.PrinterSettings);
                }

                if (pShowProgress)
                {
                    PrintDocument.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                }

                PrintDocument.Print();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void DocumentBeginPrint(object sender, PrintEventArgs e)
        {
            PrinterSettings lSettings = PrintDocument.PrinterSettings;
            bool lSomePages = lSettings.PrintRange == PrintRange.SomePages;
            mNextPage = lSomePages ? Math.Max(1, lSettings.FromPage) - 1 : 0;
            mLastPage = lSomePages ? Math.Min(mDocument.Pages.Count, lSettings.ToPage) - 1 : mDocument.Pages.Count - 1;
            e.Cancel = mNextPage > mLastPage;
        }

        private void DocumentQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            Page lPage = mDocument.Pages[mNextPage];
            e.PageSettings.Landscape = lPage.Width > lPage.Height;
        }

        private void DocumentPrintPage(object sender, PrintPageEventArgs e)
        {
            // the page goes to the printer as a picture drawn as the viewer draws it: Mono's PostScript printing
            // loses clipped text and misplaces text, but prints pictures where they belong
            Page lPage = mDocument.Pages[mNextPage];
            using (Bitmap lPicture = new Bitmap(Math.Max(1, (int)(lPage.Width * PictureDpi)), Math.Max(1, (int)(lPage.Height * PictureDpi)), PixelFormat.Format24bppRgb))
            {
                lPicture.SetResolution(PictureDpi, PictureDpi);
                using (Graphics lGraphics = Graphics.FromImage(lPicture))
                {
                    lGraphics.Clear(Color.White);
                    lGraphics.PageUnit = GraphicsUnit.Pixel;
                    PageRenderer.DrawPage(lGraphics, lPage, 0f, 0f, PictureDpi);
                }

                // the page's items are placed from the paper's corner; the Graphics (1/100 inch) starts at the printable area's corner
                e.Graphics.PageUnit = GraphicsUnit.Display;
                e.Graphics.DrawImage(lPicture, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, lPage.Width * 100f, lPage.Height * 100f));
            }

            mNextPage++;
            e.HasMorePages = mNextPage <= mLastPage;
        }
    }
}
