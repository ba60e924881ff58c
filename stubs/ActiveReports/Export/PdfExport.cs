// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// writes the pages as a plain PDF 1.4: the base-14 Helvetica fonts (not embedded) in WinAnsi encoding
// with Č č Ć ć Đ đ added on unused codes, text, lines and boxes at their places, images as JPEG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public class PdfExport
    {
        #region Helvetica metrics

        // advance widths (1/1000 em) of WinAnsi codes 32..255 with the added letters, regular and bold (oblique as upright)
        private static readonly short[] HelveticaWidths =
        {
            278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278, 556, 556, 556, 556, 556, 556, 556, 556,
            556, 556, 278, 278, 584, 584, 584, 556, 1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556, 333, 556, 556, 500, 556, 556, 278, 556,
            556, 222, 222, 500, 222, 833, 556, 556, 556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584, 0,
            556, 722, 222, 556, 333, 1000, 556, 556, 333, 1000, 667, 333, 1000, 500, 611, 722, 500, 222, 222, 333, 333, 350, 556, 1000,
            333, 1000, 500, 333, 944, 556, 500, 667, 278, 333, 556, 556, 556, 556, 260, 556, 333, 737, 370, 556, 584, 333, 737, 333,
            400, 584, 333, 333, 333, 556, 537, 278, 333, 333, 365, 556, 834, 834, 834, 611, 667, 667, 667, 667, 667, 667, 1000, 722,
            667, 667, 667, 667, 278, 278, 278, 278, 722, 722, 778, 778, 778, 778, 778, 584, 778, 722, 722, 722, 722, 667, 667, 611,
            556, 556, 556, 556, 556, 556, 889, 500, 556, 556, 556, 556, 278, 278, 278, 278, 556, 556, 556, 556, 556, 556, 556, 584,
            611, 556, 556, 556, 556, 500, 556, 500
        };

        private static readonly short[] HelveticaBoldWidths =
        {
            278, 333, 474, 556, 556, 889, 722, 238, 333, 333, 389, 584, 278, 333, 278, 278, 556, 556, 556, 556, 556, 556, 556, 556,
            556, 556, 333, 333, 584, 584, 584, 611, 975, 722, 722, 722, 722, 667, 611, 778, 722, 278, 556, 722, 611, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 333, 278, 333, 584, 556, 333, 556, 611, 556, 611, 556, 333, 611,
            611, 278, 278, 556, 278, 889, 611, 611, 611, 611, 389, 556, 333, 611, 556, 778, 556, 556, 500, 389, 280, 389, 584, 0,
            556, 722, 278, 556, 500, 1000, 556, 556, 333, 1000, 667, 333, 1000, 556, 611, 722, 556, 278, 278, 500, 500, 350, 556, 1000,
            333, 1000, 556, 333, 944, 611, 500, 667, 278, 333, 556, 556, 556, 556, 280, 556, 333, 737, 370, 556, 584, 333, 737, 333,
            400, 584, 333, 333, 333, 611, 556, 278, 333, 333, 365, 556, 834, 834, 834, 611, 722, 722, 722, 722, 722, 722, 1000, 722,
            667, 667, 667, 667, 278, 278, 278, 278, 722, 722, 778, 778, 778, 778, 778, 584, 778, 722, 722, 722, 722, 667, 667, 611,
            556, 556, 556, 556, 556, 556, 889, 556, 556, 556, 556, 556, 278, 278, 278, 278, 611, 611, 611, 611, 611, 611, 611, 584,
            611, 611, 611, 611, 611, 556, 611, 556
        };

        // WinAnsi (Windows-1252) codes 0x80..0x9F; the unused ones carry the added letters
        private const string WinAnsi80 = "€Č‚ƒ„…†‡ˆ‰Š‹ŒčŽĆć‘’“”•–—˜™š›œđžŸ";

        private const string EncodingDictionary = "<< /Type /Encoding /BaseEncoding /WinAnsiEncoding "
            + "/Differences [129 /Ccaron 141 /ccaron 143 /Cacute /cacute 157 /dcroat 208 /Dcroat] >>";

        // ascent and line spacing of the screen's sans-serif font, in em, so that lines fall where the viewer shows them
        private const float Ascent = 0.905f;
        private const float LineSpacing = 1.15f;

        #endregion

        private MemoryStream mOutput;
        private List<long> mOffsets;

        /// <summary>Writes the document's pages to a PDF file.</summary>
        public void Export(SectionDocument pDocument, string pFilePath)
        {
            mOutput = new MemoryStream();
            mOffsets = new List<long>();

            Write("%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");

            // 1 catalog, 2 page tree, 3 encoding, 4..7 fonts; then per page: the page, its content, its images
            int lPageCount = pDocument.Pages.Count;
            List<int> lPageIds = new List<int>();
            int lNextId = 8;
            List<KeyValuePair<Page, int>> lPages = new List<KeyValuePair<Page, int>>();
            foreach (Page lPage in pDocument.Pages)
            {
                lPageIds.Add(lNextId);
                lPages.Add(new KeyValuePair<Page, int>(lPage, lNextId));
                lNextId += 2;
            }

            WriteObject(1, "<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder lKids = new StringBuilder();
            foreach (int lId in lPageIds)
            {
                lKids.Append(lId).Append(" 0 R ");
            }

            WriteObject(2, "<< /Type /Pages /Kids [" + lKids.ToString().Trim() + "] /Count " + lPageCount + " >>");
            WriteObject(3, EncodingDictionary);
            string[] lFonts = { "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique" };
            for (int i = 0; i < lFonts.Length; i++)
            {
                WriteObject(4 + i, "<< /Type /Font /Subtype /Type1 /BaseFont /" + lFonts[i] + " /Encoding 3 0 R >>");
            }

            foreach (KeyValuePair<Page, int> lEntry in lPages)
            {
                lNextId = WritePage(lEntry.Key, lEntry.Value, lNextId);
            }

            long lXref = mOutput.Length;
            StringBuilder lTable = new StringBuilder();
            lTable.Append("xref\n0 ").Append(mOffsets.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long lOffset in mOffsets)
            {
                lTable.Append(lOffset.ToString("D10")).Append(" 00000 n \n");
            }

            lTable.Append("trailer\n<< /Size ").Append(mOffsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(lXref).Append("\n%%EOF\n");
            Write(lTable.ToString());

            File.WriteAllBytes(pFilePath, mOutput.ToArray());
        }

        /// <summary>Writes a page object, its content stream and its images; gives the next free object number.</summary>
        private int WritePage(Page pPage, int pPageId, int pNextId)
        {
            float lHeight = pPage.Height * 72f;
            StringBuilder lContent = new StringBuilder();
            StringBuilder lImages = new StringBuilder();
            List<KeyValuePair<int, byte[]>> lImageObjects = new List<KeyValuePair<int, byte[]>>();
            List<Size> lImageSizes = new List<Size>();

            foreach (PageItem lItem in pPage.Items)
            {
                RectangleF lRect = new RectangleF(lItem.Bounds.X * 72f, lHeight - lItem.Bounds.Bottom * 72f, lItem.Bounds.Width * 72f, lItem.Bounds.Height * 72f);
                if (lItem is TextItem lText)
                {
                    WriteText(lContent, lText, lRect);
                }
                else if (lItem is LineItem lLine && lLine.LineColor.A > 0)
                {
                    lContent.Append("q ").Append(Num(Math.Max(0.25f, lLine.LineWeight * 0.75f))).Append(" w ").Append(ColorOf(lLine.LineColor)).Append(" RG ")
                        .Append(Num(lLine.Start.X * 72f)).Append(' ').Append(Num(lHeight - lLine.Start.Y * 72f)).Append(" m ")
                        .Append(Num(lLine.End.X * 72f)).Append(' ').Append(Num(lHeight - lLine.End.Y * 72f)).Append(" l S Q\n");
                }
                else if (lItem is BoxItem lBox)
                {
                    if (lBox.BackColor.A > 0)
                    {
                        lContent.Append(ColorOf(lBox.BackColor)).Append(" rg ").Append(Rect(lRect)).Append(" re f\n");
                    }

                    if (lBox.LineColor.A > 0)
                    {
                        lContent.Append("q ").Append(Num(Math.Max(0.25f, lBox.LineWeight * 0.75f))).Append(" w ").Append(ColorOf(lBox.LineColor)).Append(" RG ")
                            .Append(Rect(lRect)).Append(" re S Q\n");
                    }
                }
                else if (lItem is ImageItem lImage && lImage.Image != null)
                {
                    string lName = "/Im" + (lImageObjects.Count + 1);
                    lImageObjects.Add(new KeyValuePair<int, byte[]>(pNextId, ToJpeg(lImage.Image)));
                    lImageSizes.Add(lImage.Image.Size);
                    lImages.Append(lName).Append(' ').Append(pNextId).Append(" 0 R ");
                    pNextId++;
                    lContent.Append("q ").Append(Num(lRect.Width)).Append(" 0 0 ").Append(Num(lRect.Height)).Append(' ')
                        .Append(Num(lRect.X)).Append(' ').Append(Num(lRect.Y)).Append(" cm ").Append(lName).Append(" Do Q\n");
                }
            }

            string lResources = "<< /Font << /F1 4 0 R /F2 5 0 R /F3 6 0 R /F4 7 0 R >>"
                + (lImages.Length > 0 ? " /XObject << " + lImages + ">>" : "") + " >>";
            WriteObject(pPageId, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(pPage.Width * 72f) + " " + Num(lHeight) + "] /Resources "
                + lResources + " /Contents " + (pPageId + 1) + " 0 R >>");

            byte[] lBytes = System.Text.Encoding.ASCII.GetBytes(lContent.ToString());
            WriteStream(pPageId + 1, "<< /Length " + lBytes.Length + " >>", lBytes);

            for (int i = 0; i < lImageObjects.Count; i++)
            {
                WriteStream(lImageObjects[i].Key, "<< /Type /XObject /Subtype /Image /Width " + lImageSizes[i].Width + " /Height " + lImageSizes[i].Height
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + lImageObjects[i].Value.Length + " >>", lImageObjects[i].Value);
            }

            return pNextId;
        }

        /// <summary>The text's background and its lines, wrapped to its width when it wraps, aligned in its box.</summary>
        private static void WriteText(StringBuilder pContent, TextItem pText, RectangleF pRect)
        {
            if (pText.BackColor.A > 0)
            {
                pContent.Append(ColorOf(pText.BackColor)).Append(" rg ").Append(Rect(pRect)).Append(" re f\n");
            }

            if (string.IsNullOrEmpty(pText.Text))
            {
                return;
            }

            Font lFont = pText.Font ?? PageRenderer.DefaultFont;
            float lSize = lFont.SizeInPoints;
            bool lBold = lFont.Bold;
            // Only the Bold and Italic flags of the item's font are used here, to pick one of four
            // Helvetica faces that are not embedded, and the font's family is ignored;
            // ActiveReports writes the text in the report's own fonts and can embed them.
            string lFontName = "/F" + (1 + (lBold ? 1 : 0) + (lFont.Italic ? 2 : 0));

            List<string> lLines = new List<string>();
            foreach (string lLine in PageText.GetLines(pText.Text))
            {
                if (pText.WordWrap)
                {
                    Wrap(lLine, pRect.Width, lSize, lBold, lLines);
                }
                else
                {
                    lLines.Add(lLine);
                }
            }

            float lLeading = lSize * LineSpacing;
            float lTextHeight = lLines.Count * lLeading;
            float lOffset = pText.VerticalAlignment == VerticalTextAlignment.Middle ? (pRect.Height - lTextHeight) / 2f
                : pText.VerticalAlignment == VerticalTextAlignment.Bottom ? pRect.Height - lTextHeight : 0f;
            float lBaseline = pRect.Bottom - lOffset - lSize * Ascent;

            pContent.Append("BT ").Append(lFontName).Append(' ').Append(Num(lSize)).Append(" Tf ").Append(ColorOf(pText.ForeColor)).Append(" rg\n");
            foreach (string lLine in lLines)
            {
                float lWidth = TextWidth(lLine, lSize, lBold);
                float lX = pText.Alignment == TextAlignment.Center ? pRect.X + (pRect.Width - lWidth) / 2f
                    : pText.Alignment == TextAlignment.Right ? pRect.Right - lWidth : pRect.X;
                pContent.Append("1 0 0 1 ").Append(Num(lX)).Append(' ').Append(Num(lBaseline)).Append(" Tm (").Append(Escape(lLine)).Append(") Tj\n");
                lBaseline -= lLeading;
            }

            pContent.Append("ET\n");
        }

        /// <summary>Breaks a line at spaces so that each piece fits the width (a word longer than the width stays whole).</summary>
        private static void Wrap(string pLine, float pWidth, float pSize, bool pBold, List<string> pLines)
        {
            string lCurrent = "";
            foreach (string lWord in pLine.Split(' '))
            {
                string lTry = lCurrent.Length == 0 ? lWord : lCurrent + " " + lWord;
                if (lCurrent.Length > 0 && TextWidth(lTry, pSize, pBold) > pWidth)
                {
                    pLines.Add(lCurrent);
                    lCurrent = lWord;
                }
                else
                {
                    lCurrent = lTry;
                }
            }

            pLines.Add(lCurrent);
        }

        private static float TextWidth(string pText, float pSize, bool pBold)
        {
            short[] lWidths = pBold ? HelveticaBoldWidths : HelveticaWidths;
            int lTotal = 0;
            foreach (char lChar in pText)
            {
                lTotal += lWidths[ToCode(lChar) - 32];
            }

            return lTotal * pSize / 1000f;
        }

        /// <summary>The font's code of a character; '?' for what the encoding lacks.</summary>
        private static int ToCode(char pChar)
        {
            if (pChar >= 32 && pChar < 127 || pChar >= 160 && pChar <= 255 && pChar != 'Ð')
            {
                return pChar;
            }

            if (pChar == 'Đ' || pChar == 'Ð')
            {
                return 0xD0;
            }

            if (pChar == '\t')
            {
                return ' ';
            }

            int lIndex = WinAnsi80.IndexOf(pChar);
            // Characters outside WinAnsi and the six added letters come out as '?' in this stub,
            // unlike ActiveReports, whose embedded fonts can carry any Unicode text the font has.
            return lIndex >= 0 ? 0x80 + lIndex : '?';
        }

        private static string Escape(string pText)
        {
            StringBuilder lResult = new StringBuilder();
            foreach (char lChar in pText)
            {
                int lCode = ToCode(lChar);
                if (lCode == '(' || lCode == ')' || lCode == '\\')
                {
                    lResult.Append('\\').Append((char)lCode);
                }
                else if (lCode >= 128)
                {
                    lResult.Append('\\').Append(Convert.ToString(lCode, 8));
                }
                else
                {
                    lResult.Append((char)lCode);
                }
            }

            return lResult.ToString();
        }

        private static byte[] ToJpeg(Image pImage)
        {
            using (Bitmap lBitmap = new Bitmap(pImage.Width, pImage.Height))
            using (MemoryStream lStream = new MemoryStream())
            {
                using (Graphics lGraphics = Graphics.FromImage(lBitmap))
                {
                    lGraphics.Clear(Color.White);
                    lGraphics.DrawImage(pImage, 0, 0, pImage.Width, pImage.Height);
                }

                lBitmap.Save(lStream, ImageFormat.Jpeg);
                return lStream.ToArray();
            }
        }

        private static string Num(float pValue)
        {
            return pValue.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string Rect(RectangleF pRect)
        {
            return Num(pRect.X) + " " + Num(pRect.Y) + " " + Num(pRect.Width) + " " + Num(pRect.Height);
        }

        private static string ColorOf(Color pColor)
        {
            return Num(pColor.R / 255f) + " " + Num(pColor.G / 255f) + " " + Num(pColor.B / 255f);
        }

        private void WriteObject(int pId, string pBody)
        {
            Offset(pId);
            Write(pId + " 0 obj\n" + pBody + "\nendobj\n");
        }

        private void WriteStream(int pId, string pDictionary, byte[] pData)
        {
            Offset(pId);
            Write(pId + " 0 obj\n" + pDictionary + "\nstream\n");
            mOutput.Write(pData, 0, pData.Length);
            Write("\nendstream\nendobj\n");
        }

        private void Offset(int pId)
        {
            while (mOffsets.Count < pId)
            {
                mOffsets.Add(0);
            }

            mOffsets[pId - 1] = mOutput.Length;
        }

        private void Write(string pText)
        {
            // the text is ASCII but for the binary comment of the header
            byte[] lBytes = new byte[pText.Length];
            for (int i = 0; i < pText.Length; i++)
            {
                lBytes[i] = (byte)pText[i];
            }

            mOutput.Write(lBytes, 0, lBytes.Length);
        }
    }
}
