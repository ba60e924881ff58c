// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// writes the pages as one plain HTML file: each page a box of its size, its text, lines, boxes and images
// placed where they stand on the page (the text in reading order), a page break between pages when printed.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;

namespace GrapeCity.ActiveReports.Export.Html.Section
{
    /// <summary>
    /// Builds one HTML string page by page and writes it as UTF-8 without a byte order mark. Each
    /// page becomes a relatively positioned div sized in inches. WriteShapes puts lines and boxes
    /// into one SVG covering the page; its viewBox is in pixels at 96 to the inch, so item
    /// positions given in inches land in place. It also embeds images as base64 PNG img tags. After
    /// that, text items are written in PageText row order as absolutely placed flex divs, whose
    /// justify-content gives the vertical alignment. Fully transparent lines and boxes are left
    /// out, strokes are at least 1 wide, and numbers use invariant culture with up to three
    /// decimals.
    /// </summary>
    public class HtmlExport
    {
        /// <summary>Writes the document's pages to an HTML file.</summary>
        public void Export(SectionDocument pDocument, string pFilePath)
        {
            StringBuilder lHtml = new StringBuilder();
            lHtml.AppendLine("<!DOCTYPE html>");
            lHtml.AppendLine("<html>");
            lHtml.AppendLine("<head>");
            lHtml.AppendLine("<meta charset=\"utf-8\">");
            lHtml.AppendLine("<title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(pFilePath)) + "</title>");
            lHtml.AppendLine("<style>");
            lHtml.AppendLine("body { background: #808080; margin: 0; }");
            lHtml.AppendLine(".page { position: relative; overflow: hidden; background: #fff; margin: 12px auto; page-break-after: always; }");
            lHtml.AppendLine(".page > div, .page > img, .page > svg { position: absolute; }");
            lHtml.AppendLine(".page > div { white-space: pre-wrap; overflow: hidden; display: flex; flex-direction: column; }");
            lHtml.AppendLine("@media print { body { background: #fff; } .page { margin: 0; } }");
            lHtml.AppendLine("</style>");
            lHtml.AppendLine("</head>");
            lHtml.AppendLine("<body>");

            foreach (Page lPage in pDocument.Pages)
            {
                lHtml.Append("<div class=\"page\" style=\"width:").Append(In(lPage.Width)).Append(";height:").Append(In(lPage.Height)).AppendLine("\">");
                WriteShapes(lHtml, lPage);
                foreach (TextItem lItem in PageText.GetRows(lPage).SelectMany(r => r))
                {
                    WriteText(lHtml, lItem);
                }

                lHtml.AppendLine("</div>");
            }

            lHtml.AppendLine("</body>");
            lHtml.AppendLine("</html>");
            File.WriteAllText(pFilePath, lHtml.ToString(), new UTF8Encoding(false));
        }

        private static void WriteText(StringBuilder pHtml, TextItem pItem)
        {
            Font lFont = pItem.Font ?? PageRenderer.DefaultFont;
            pHtml.Append("<div style=\"").Append(Place(pItem.Bounds))
                .Append("font-family:'").Append(WebUtility.HtmlEncode(lFont.Name)).Append("',sans-serif;font-size:").Append(Num(lFont.SizeInPoints)).Append("pt;")
                .Append(lFont.Bold ? "font-weight:bold;" : "").Append(lFont.Italic ? "font-style:italic;" : "").Append(lFont.Underline ? "text-decoration:underline;" : "")
                .Append("color:").Append(ColorOf(pItem.ForeColor)).Append(';')
                .Append(pItem.BackColor.A > 0 ? "background:" + ColorOf(pItem.BackColor) + ";" : "")
                .Append("text-align:").Append(pItem.Alignment == TextAlignment.Center ? "center" : pItem.Alignment == TextAlignment.Right ? "right"
                    : pItem.Alignment == TextAlignment.Justify ? "justify" : "left").Append(';')
                .Append("justify-content:").Append(pItem.VerticalAlignment == VerticalTextAlignment.Middle ? "center"
                    : pItem.VerticalAlignment == VerticalTextAlignment.Bottom ? "flex-end" : "flex-start").Append(';')
                .Append(pItem.WordWrap ? "" : "white-space:pre;")
                .Append("\"><span>").Append(WebUtility.HtmlEncode(string.Join("\n", PageText.GetLines(pItem.Text)))).AppendLine("</span></div>");
        }

        /// <summary>Lines and boxes on one drawing the size of the page; images as embedded PNG.</summary>
        private static void WriteShapes(StringBuilder pHtml, Page pPage)
        {
            StringBuilder lSvg = new StringBuilder();
            foreach (PageItem lItem in pPage.Items)
            {
                if (lItem is LineItem lLine && lLine.LineColor.A > 0)
                {
                    lSvg.Append("<line x1=\"").Append(Px(lLine.Start.X)).Append("\" y1=\"").Append(Px(lLine.Start.Y))
                        .Append("\" x2=\"").Append(Px(lLine.End.X)).Append("\" y2=\"").Append(Px(lLine.End.Y))
                        .Append("\" stroke=\"").Append(ColorOf(lLine.LineColor)).Append("\" stroke-width=\"").Append(Num(Math.Max(1f, lLine.LineWeight))).AppendLine("\"/>");
                }
                else if (lItem is BoxItem lBox && (lBox.BackColor.A > 0 || lBox.LineColor.A > 0))
                {
                    lSvg.Append("<rect x=\"").Append(Px(lBox.Bounds.X)).Append("\" y=\"").Append(Px(lBox.Bounds.Y))
                        .Append("\" width=\"").Append(Px(lBox.Bounds.Width)).Append("\" height=\"").Append(Px(lBox.Bounds.Height))
                        .Append("\" fill=\"").Append(lBox.BackColor.A > 0 ? ColorOf(lBox.BackColor) : "none")
                        .Append("\" stroke=\"").Append(lBox.LineColor.A > 0 ? ColorOf(lBox.LineColor) : "none")
                        .Append("\" stroke-width=\"").Append(Num(Math.Max(1f, lBox.LineWeight))).AppendLine("\"/>");
                }
                else if (lItem is ImageItem lImage && lImage.Image != null)
                {
                    using (MemoryStream lStream = new MemoryStream())
                    using (Bitmap lBitmap = new Bitmap(lImage.Image))
                    {
                        lBitmap.Save(lStream, ImageFormat.Png);
                        pHtml.Append("<img style=\"").Append(Place(lImage.Bounds)).Append("\" alt=\"\" src=\"data:image/png;base64,")
                            .Append(Convert.ToBase64String(lStream.ToArray())).AppendLine("\">");
                    }
                }
            }

            if (lSvg.Length > 0)
            {
                pHtml.Append("<svg style=\"left:0;top:0;width:").Append(In(pPage.Width)).Append(";height:").Append(In(pPage.Height))
                    .Append("\" viewBox=\"0 0 ").Append(Px(pPage.Width)).Append(' ').Append(Px(pPage.Height)).AppendLine("\">")
                    .Append(lSvg).AppendLine("</svg>");
            }
        }

        private static string Place(RectangleF pBounds)
        {
            return "left:" + In(pBounds.X) + ";top:" + In(pBounds.Y) + ";width:" + In(pBounds.Width) + ";height:" + In(pBounds.Height) + ";";
        }

        private static string In(float pInches)
        {
            return Num(pInches) + "in";
        }

        /// <summary>CSS pixels (96 to the inch).</summary>
        private static string Px(float pInches)
        {
            return Num(pInches * 96f);
        }

        private static string Num(float pValue)
        {
            return pValue.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string ColorOf(Color pColor)
        {
            return "#" + pColor.R.ToString("x2") + pColor.G.ToString("x2") + pColor.B.ToString("x2");
        }
    }
}
