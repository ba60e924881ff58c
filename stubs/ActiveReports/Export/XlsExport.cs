// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// writes the pages as a minimal XLSX workbook (SpreadsheetML in a zip): one sheet, a row for each row of
// text, a column for each place where text starts on the pages, a page break after each page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;

namespace GrapeCity.ActiveReports.Export.Excel.Section
{
    public enum FileFormat
    {
        Xlsx
    }

    public class XlsExport
    {
        // items whose left edges lie closer than this (inches) share a column
        private const float ColumnTolerance = 0.05f;

        /// <summary>
        /// Export never reads this value and always writes XLSX, unlike ActiveReports, where
        /// FileFormat also offers the binary XLS formats and decides which one is written.
        /// </summary>
        public FileFormat FileFormat { get; set; } = FileFormat.Xlsx;

        /// <summary>Rows take the height their text needs (wrapped); otherwise the height the text has on the page.</summary>
        public bool AutoRowHeight { get; set; }

        /// <summary>Writes the document's pages to an XLSX file.</summary>
        public void Export(SectionDocument pDocument, string pFilePath)
        {
            // Only text items reach the sheet in this stub, and lines, boxes and images are
            // dropped; ActiveReports also carries images and borders into the workbook.
            List<List<List<TextItem>>> lPages = pDocument.Pages.Cast<Page>().Select(PageText.GetRows).ToList();
            List<float> lColumns = GetColumns(lPages.SelectMany(p => p).SelectMany(r => r));

            StringBuilder lSheet = new StringBuilder();
            lSheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n")
                .Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            if (lColumns.Count > 0)
            {
                lSheet.Append("<cols>");
                for (int i = 0; i < lColumns.Count; i++)
                {
                    float lWidth = i + 1 < lColumns.Count ? lColumns[i + 1] - lColumns[i] : 1.5f;

                    // a column's width is in characters of the default font: about 13 to the inch
                    lSheet.Append("<col min=\"").Append(i + 1).Append("\" max=\"").Append(i + 1).Append("\" width=\"")
                        .Append(Num(Math.Max(2f, lWidth * 13f))).Append("\" customWidth=\"1\"/>");
                }

                lSheet.Append("</cols>");
            }

            lSheet.Append("<sheetData>");
            int lRowNumber = 0;
            List<int> lBreaks = new List<int>();
            foreach (List<List<TextItem>> lPage in lPages)
            {
                foreach (List<TextItem> lRow in lPage)
                {
                    lRowNumber++;
                    WriteRow(lSheet, lRow, lRowNumber, lColumns);
                }

                lBreaks.Add(lRowNumber);
            }

            lSheet.Append("</sheetData>");
            // no break after the last page, nor before the first row
            lBreaks.RemoveAll(r => r == 0 || r == lRowNumber);
            if (lBreaks.Count > 0)
            {
                lSheet.Append("<rowBreaks count=\"").Append(lBreaks.Count).Append("\" manualBreakCount=\"").Append(lBreaks.Count).Append("\">");
                foreach (int lBreak in lBreaks)
                {
                    lSheet.Append("<brk id=\"").Append(lBreak).Append("\" max=\"16383\" man=\"1\"/>");
                }

                lSheet.Append("</rowBreaks>");
            }

            lSheet.Append("</worksheet>");

            using (FileStream lFile = new FileStream(pFilePath, FileMode.Create))
            using (ZipArchive lZip = new ZipArchive(lFile, ZipArchiveMode.Create))
            {
                AddEntry(lZip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>"
                    + "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>"
                    + "</Types>");
                AddEntry(lZip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>"
                    + "</Relationships>");
                AddEntry(lZip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" "
                    + "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                    + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                AddEntry(lZip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>"
                    + "<Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/>"
                    + "</Relationships>");

                // style 0: plain; style 1: wrapped text, aligned to the top
                AddEntry(lZip, "xl/styles.xml", "<styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">"
                    + "<fonts count=\"1\"><font><sz val=\"10\"/><name val=\"Arial\"/></font></fonts>"
                    + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
                    + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
                    + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
                    + "<cellXfs count=\"2\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>"
                    + "<xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyAlignment=\"1\"><alignment vertical=\"top\" wrapText=\"1\"/></xf></cellXfs>"
                    + "<cellStyles count=\"1\"><cellStyle name=\"Normal\" xfId=\"0\" builtinId=\"0\"/></cellStyles>"
                    + "</styleSheet>");
                AddEntry(lZip, "xl/worksheets/sheet1.xml", lSheet.ToString());
            }
        }

        private void WriteRow(StringBuilder pSheet, List<TextItem> pRow, int pRowNumber, List<float> pColumns)
        {
            pSheet.Append("<row r=\"").Append(pRowNumber).Append('"');
            if (!AutoRowHeight)
            {
                // the row as high as its items on the page, in points
                pSheet.Append(" ht=\"").Append(Num(pRow.Max(t => t.Bounds.Height) * 72f)).Append("\" customHeight=\"1\"");
            }

            pSheet.Append('>');
            int lLastColumn = -1;
            foreach (TextItem lItem in pRow)
            {
                // two items in one column: the second goes to the next free one
                int lColumn = Math.Max(ColumnOf(pColumns, lItem.Bounds.Left), lLastColumn + 1);
                lLastColumn = lColumn;
                string lText = string.Join("\n", PageText.GetLines(lItem.Text));
                // Every cell gets style 0 or 1 and is written as an inline string, so all text
                // appears in Arial 10 with no colors, fills or borders; ActiveReports carries the
                // report's fonts, colors and borders into the cells.
                pSheet.Append("<c r=\"").Append(ColumnName(lColumn)).Append(pRowNumber).Append("\" t=\"inlineStr\"")
                    .Append(AutoRowHeight || lText.Contains("\n") ? " s=\"1\"" : "").Append("><is><t xml:space=\"preserve\">")
                    .Append(SecurityElement.Escape(lText)).Append("</t></is></c>");
            }

            pSheet.Append("</row>");
        }

        /// <summary>The distinct left edges of the items, from left to right.</summary>
        private static List<float> GetColumns(IEnumerable<TextItem> pItems)
        {
            List<float> lColumns = new List<float>();
            foreach (float lLeft in pItems.Select(t => t.Bounds.Left).OrderBy(l => l))
            {
                if (lColumns.Count == 0 || lLeft - lColumns[lColumns.Count - 1] > ColumnTolerance)
                {
                    lColumns.Add(lLeft);
                }
            }

            return lColumns;
        }

        private static int ColumnOf(List<float> pColumns, float pLeft)
        {
            int lColumn = 0;
            for (int i = 0; i < pColumns.Count; i++)
            {
                if (pColumns[i] <= pLeft + ColumnTolerance)
                {
                    lColumn = i;
                }
            }

            return lColumn;
        }

        /// <summary>A, B, ..., Z, AA, AB, ... for 0, 1, ...</summary>
        private static string ColumnName(int pIndex)
        {
            string lName = "";
            for (int lNumber = pIndex + 1; lNumber > 0; lNumber = (lNumber - 1) / 26)
            {
                lName = (char)('A' + (lNumber - 1) % 26) + lName;
            }

            return lName;
        }

        private static string Num(float pValue)
        {
            return pValue.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static void AddEntry(ZipArchive pZip, string pName, string pXml)
        {
            using (StreamWriter lWriter = new StreamWriter(pZip.CreateEntry(pName).Open(), new UTF8Encoding(false)))
            {
                if (!pXml.StartsWith("<?xml"))
                {
                    lWriter.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n");
                }

                lWriter.Write(pXml);
            }
        }
    }
}
