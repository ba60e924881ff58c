// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// draws one page of a SectionDocument onto a Graphics (the viewer, its thumbnails, printing),
// and gives the pages' text in reading order (the exporters).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Rendering
{
    internal static class PageRenderer
    {
        /// <summary>The font of a text item that has none.</summary>
        public static readonly Font DefaultFont = new Font("Arial", 10f);

        /// <summary>
        /// Draws the page's items with the page's top left corner at (pLeft, pTop), in the Graphics' units,
        /// pUnitsPerInch of them to the inch.
        /// </summary>
        public static void DrawPage(Graphics pGraphics, Page pPage, float pLeft, float pTop, float pUnitsPerInch)
        {
            foreach (PageItem lItem in pPage.Items)
            {
                RectangleF lRect = new RectangleF(pLeft + lItem.Bounds.X * pUnitsPerInch, pTop + lItem.Bounds.Y * pUnitsPerInch,
                    lItem.Bounds.Width * pUnitsPerInch, lItem.Bounds.Height * pUnitsPerInch);

                if (lItem is TextItem lText)
                {
                    DrawText(pGraphics, lText, lRect, pUnitsPerInch);
                }
                else if (lItem is LineItem lLine)
                {
                    if (lLine.LineColor.A == 0)
                    {
                        continue;
                    }

                    using (Pen lPen = new Pen(lLine.LineColor, LineWidth(lLine.LineWeight, pUnitsPerInch)))
                    {
                        pGraphics.DrawLine(lPen, pLeft + lLine.Start.X * pUnitsPerInch, pTop + lLine.Start.Y * pUnitsPerInch,
                            pLeft + lLine.End.X * pUnitsPerInch, pTop + lLine.End.Y * pUnitsPerInch);
                    }
                }
                else if (lItem is BoxItem lBox)
                {
                    if (lBox.BackColor.A > 0)
                    {
                        using (SolidBrush lBrush = new SolidBrush(lBox.BackColor))
                        {
                            pGraphics.FillRectangle(lBrush, lRect);
                        }
                    }

                    if (lBox.LineColor.A > 0)
                    {
                        using (Pen lPen = new Pen(lBox.LineColor, LineWidth(lBox.LineWeight, pUnitsPerInch)))
                        {
                            pGraphics.DrawRectangle(lPen, lRect.X, lRect.Y, lRect.Width, lRect.Height);
                        }
                    }
                }
                else if (lItem is ImageItem lImage && lImage.Image != null)
                {
                    pGraphics.DrawImage(lImage.Image, lRect);
                }
            }
        }

        private static float LineWidth(float pLineWeight, float pUnitsPerInch)
        {
            // LineWeight is in pixels of a 96 dpi screen; a line is never thinner than one unit
            return Math.Max(1f, pLineWeight * pUnitsPerInch / 96f);
        }

        private static void DrawText(Graphics pGraphics, TextItem pText, RectangleF pRect, float pUnitsPerInch)
        {
            if (pText.BackColor.A > 0)
            {
                using (SolidBrush lBrush = new SolidBrush(pText.BackColor))
                {
                    pGraphics.FillRectangle(lBrush, pRect);
                }
            }

            if (string.IsNullOrEmpty(pText.Text))
            {
                return;
            }

            Font lItemFont = pText.Font ?? DefaultFont;
            float lSize = lItemFont.SizeInPoints / 72f * pUnitsPerInch;
            if (lSize < 0.5f)
            {
                // too small to be seen (page thumbnails)
                return;
            }

            using (Font lFont = new Font(lItemFont.FontFamily, lSize, lItemFont.Style, GraphicsUnit.World))
            using (SolidBrush lBrush = new SolidBrush(pText.ForeColor))
            using (StringFormat lFormat = new StringFormat())
            {
                lFormat.Alignment = ToStringAlignment(pText.Alignment);
                lFormat.LineAlignment = pText.VerticalAlignment == VerticalTextAlignment.Middle ? StringAlignment.Center
                    : pText.VerticalAlignment == VerticalTextAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
                if (!pText.WordWrap)
                {
                    lFormat.FormatFlags |= StringFormatFlags.NoWrap;
                }

                // libgdiplus clips the accents of capitals (Š, Č) at the box's top: clip a little above it instead
                lFormat.FormatFlags |= StringFormatFlags.NoClip;
                GraphicsState lState = pGraphics.Save();
                pGraphics.SetClip(new RectangleF(pRect.X, pRect.Y - lSize * 0.3f, pRect.Width, pRect.Height + lSize * 0.3f), CombineMode.Intersect);
                pGraphics.DrawString(pText.Text, lFont, lBrush, pRect, lFormat);
                pGraphics.Restore(lState);
            }
        }

        private static StringAlignment ToStringAlignment(TextAlignment pAlignment)
        {
            switch (pAlignment)
            {
                case TextAlignment.Center:
                    return StringAlignment.Center;
                case TextAlignment.Right:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }
    }

    internal static class PageText
    {
        /// <summary>
        /// The page's text items in reading order: rows from top to bottom (items whose tops lie within half
        /// a line of the row's first item), each row from left to right. Items with no text are left out.
        /// </summary>
        public static List<List<TextItem>> GetRows(Page pPage)
        {
            List<List<TextItem>> lRows = new List<List<TextItem>>();
            IEnumerable<TextItem> lItems = pPage.Items.OfType<TextItem>()
                .Where(t => !string.IsNullOrWhiteSpace(t.Text))
                .OrderBy(t => t.Bounds.Top).ThenBy(t => t.Bounds.Left);

            foreach (TextItem lItem in lItems)
            {
                List<TextItem> lRow = lRows.Count > 0 ? lRows[lRows.Count - 1] : null;
                if (lRow != null)
                {
                    TextItem lFirst = lRow[0];
                    float lTolerance = Math.Max(0.02f, Math.Min(lFirst.Bounds.Height, lItem.Bounds.Height) / 2f);
                    if (lItem.Bounds.Top - lFirst.Bounds.Top < lTolerance)
                    {
                        lRow.Add(lItem);
                        continue;
                    }
                }

                lRows.Add(new List<TextItem> { lItem });
            }

            foreach (List<TextItem> lRow in lRows)
            {
                lRow.Sort((a, b) => a.Bounds.Left.CompareTo(b.Bounds.Left));
            }

            return lRows;
        }

        /// <summary>The text of an item as lines (CR LF, LF or CR end a line).</summary>
        public static string[] GetLines(string pText)
        {
            return (pText ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }
    }
}
