// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// writes the pages as plain RTF: each row of text a paragraph at its height on the page, the items of a row
// at tab stops where they stand; lines and box outlines as drawing objects; a page break between pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;

namespace GrapeCity.ActiveReports.Export.Word.Section
{
    /// <summary>
    /// Text is written as tabbed paragraphs and image items are left out, and output goes only to a
    /// file path; the RtfExport of ActiveReports also writes pictures and can export to a Stream.
    /// </summary>
    public class RtfExport
    {
        private const int TwipsPerInch = 1440;

        private readonly List<string> mFonts = new List<string>();
        private readonly List<Color> mColors = new List<Color>();

        /// <summary>Writes lines and boxes as RTF drawing objects (placed on their page: needs Pagination).</summary>
        public bool EnableShapes { get; set; }

        /// <summary>Starts each page of the report on a new page.</summary>
        public bool Pagination { get; set; } = true;

        /// <summary>Writes the document's pages to an RTF file.</summary>
        public void Export(SectionDocument pDocument, string pFilePath)
        {
            mFonts.Clear();
            mColors.Clear();
            StringBuilder lBody = new StringBuilder();

            for (int i = 0; i < pDocument.Pages.Count; i++)
            {
                WritePage(lBody, pDocument.Pages[i], i > 0 && Pagination);
            }

            StringBuilder lRtf = new StringBuilder();
            lRtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0\uc1").Append("\r\n{\\fonttbl");
            for (int i = 0; i < Math.Max(1, mFonts.Count); i++)
            {
                lRtf.Append("{\\f").Append(i).Append("\\fnil ").Append(mFonts.Count > 0 ? mFonts[i] : PageRenderer.DefaultFont.Name).Append(";}");
            }

            lRtf.Append("}\r\n{\\colortbl;");
            foreach (Color lColor in mColors)
            {
                lRtf.Append("\\red").Append(lColor.R).Append("\\green").Append(lColor.G).Append("\\blue").Append(lColor.B).Append(';');
            }

            lRtf.Append("}\r\n");
            if (pDocument.Pages.Count > 0)
            {
                Page lFirst = pDocument.Pages[0];
                lRtf.Append("\\paperw").Append(Twips(lFirst.Width)).Append("\\paperh").Append(Twips(lFirst.Height))
                    .Append("\\margl0\\margr0\\margt0\\margb0").Append(lFirst.Width > lFirst.Height ? "\\landscape" : "").Append("\r\n");
            }

            lRtf.Append(lBody).Append("}\r\n");
            File.WriteAllText(pFilePath, lRtf.ToString(), System.Text.Encoding.ASCII);
        }

        private void WritePage(StringBuilder pBody, Page pPage, bool pNewPage)
        {
            string lShapes = EnableShapes && Pagination ? GetShapes(pPage) : "";
            List<List<TextItem>> lRows = PageText.GetRows(pPage);
            if (lRows.Count == 0)
            {
                pBody.Append("\\pard\\plain").Append(pNewPage ? "\\pagebb " : " ").Append(lShapes).Append("\\par\r\n");
                return;
            }

            float lPreviousBottom = 0f;
            foreach (List<TextItem> lRow in lRows)
            {
                float lTop = lRow.Min(t => t.Bounds.Top);
                float lBottom = lRow.Max(t => t.Bounds.Bottom);
                int lLines = lRow.Max(t => PageText.GetLines(t.Text).Length);
                float lFontSize = lRow.Max(t => (t.Font ?? PageRenderer.DefaultFont).SizeInPoints);

                // each line exactly as high as the row's share, but never lower than its font
                int lLineHeight = Math.Max(Twips((lBottom - lTop) / lLines), (int)(lFontSize * 20f * 1.15f));
                float lStart = Math.Max(lTop, lPreviousBottom);
                pBody.Append("\\pard\\plain").Append(pNewPage ? "\\pagebb" : "")
                    .Append("\\sb").Append(Twips(lStart - lPreviousBottom)).Append("\\sl-").Append(lLineHeight).Append("\\slmult0");
                lPreviousBottom = lStart + lLines * lLineHeight / (float)TwipsPerInch;

                // a tab stop for each item: left, centred or right as the item is aligned
                StringBuilder lText = new StringBuilder();
                int lLastStop = -1;
                foreach (TextItem lItem in lRow)
                {
                    int lStop = lItem.Alignment == TextAlignment.Right ? Twips(lItem.Bounds.Right)
                        : lItem.Alignment == TextAlignment.Center ? Twips(lItem.Bounds.Left + lItem.Bounds.Width / 2f) : Twips(lItem.Bounds.Left);
                    if (lStop > lLastStop)
                    {
                        pBody.Append(lItem.Alignment == TextAlignment.Right ? "\\tqr" : lItem.Alignment == TextAlignment.Center ? "\\tqc" : "")
                            .Append("\\tx").Append(lStop);
                        lText.Append("\\tab");
                        lLastStop = lStop;
                    }
                    else
                    {
                        lText.Append(' ');
                    }

                    Font lFont = lItem.Font ?? PageRenderer.DefaultFont;
                    lText.Append("{\\f").Append(IndexOf(mFonts, lFont.Name)).Append("\\fs").Append((int)Math.Round(lFont.SizeInPoints * 2f))
                        .Append(lFont.Bold ? "\\b" : "").Append(lFont.Italic ? "\\i" : "").Append(lFont.Underline ? "\\ul" : "")
                        .Append("\\cf").Append(IndexOf(mColors, lItem.ForeColor) + 1).Append(' ')
                        .Append(Escape(lItem.Text)).Append('}');
                }

                pBody.Append(' ').Append(lShapes).Append(lText).Append("\\par\r\n");
                lShapes = "";
                pNewPage = false;
            }
        }

        /// <summary>The page's lines and box outlines as drawing objects placed on the page.</summary>
        private string GetShapes(Page pPage)
        {
            StringBuilder lShapes = new StringBuilder();
            foreach (PageItem lItem in pPage.Items)
            {
                if (lItem is LineItem lLine && lLine.LineColor.A > 0)
                {
                    float lX = Math.Min(lLine.Start.X, lLine.End.X);
                    float lY = Math.Min(lLine.Start.Y, lLine.End.Y);
                    lShapes.Append("{\\*\\do\\dobxpage\\dobypage\\dodhgt0\\dpline")
                        .Append("\\dpptx").Append(Twips(lLine.Start.X - lX)).Append("\\dppty").Append(Twips(lLine.Start.Y - lY))
                        .Append("\\dpptx").Append(Twips(lLine.End.X - lX)).Append("\\dppty").Append(Twips(lLine.End.Y - lY))
                        .Append(Place(new RectangleF(lX, lY, Math.Abs(lLine.End.X - lLine.Start.X), Math.Abs(lLine.End.Y - lLine.Start.Y))))
                        .Append(Pen(lLine.LineColor, lLine.LineWeight)).Append('}');
                }
                else if (lItem is BoxItem lBox && lBox.LineColor.A > 0)
                {
                    // outline only: an RTF drawing object lies over the text
                    lShapes.Append("{\\*\\do\\dobxpage\\dobypage\\dodhgt0\\dprect").Append(Place(lBox.Bounds))
                        .Append(Pen(lBox.LineColor, lBox.LineWeight)).Append("\\dpfillpat0}");
                }
            }

            return lShapes.ToString();
        }

        private static string Place(RectangleF pBounds)
        {
            return "\\dpx" + Twips(pBounds.X) + "\\dpy" + Twips(pBounds.Y) + "\\dpxsize" + Twips(pBounds.Width) + "\\dpysize" + Twips(pBounds.Height);
        }

        private static string Pen(Color pColor, float pWeight)
        {
            // line weight in pixels of a 96 dpi screen
            return "\\dplinew" + Math.Max(1, (int)(pWeight * 15f)) + "\\dplinecor" + pColor.R + "\\dplinecog" + pColor.G + "\\dplinecob" + pColor.B + "\\dplinesolid";
        }

        private static int Twips(float pInches)
        {
            return (int)Math.Round(pInches * TwipsPerInch);
        }

        private static int IndexOf<T>(List<T> pList, T pValue)
        {
            int lIndex = pList.IndexOf(pValue);
            if (lIndex < 0)
            {
                pList.Add(pValue);
                lIndex = pList.Count - 1;
            }

            return lIndex;
        }

        /// <summary>RTF text: control characters escaped, line ends as \line, other than ASCII as \uN with ? for readers without Unicode.</summary>
        private static string Escape(string pText)
        {
            StringBuilder lResult = new StringBuilder();
            string[] lLines = PageText.GetLines(pText);
            for (int i = 0; i < lLines.Length; i++)
            {
                if (i > 0)
                {
                    lResult.Append("\\line ");
                }

                foreach (char lChar in lLines[i])
                {
                    if (lChar == '\\' || lChar == '{' || lChar == '}')
                    {
                        lResult.Append('\\').Append(lChar);
                    }
                    else if (lChar == '\t')
                    {
                        lResult.Append(' ');
                    }
                    else if (lChar > 127)
                    {
                        lResult.Append("\\u").Append((short)lChar).Append("\\'3f");
                    }
                    else if (lChar >= 32)
                    {
                        lResult.Append(lChar);
                    }
                }
            }

            return lResult.ToString();
        }
    }
}
