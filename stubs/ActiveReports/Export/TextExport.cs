// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// writes the pages' text as a plain text file (UTF-8): a line for each row of the page, the items of a row
// separated by tabs, a form feed between pages.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;

namespace GrapeCity.ActiveReports.Export.Xml.Section
{
    public class TextExport
    {
        /// <summary>Writes the document's pages to a text file.</summary>
        public void Export(SectionDocument pDocument, string pFilePath)
        {
            StringBuilder lText = new StringBuilder();
            for (int i = 0; i < pDocument.Pages.Count; i++)
            {
                if (i > 0)
                {
                    lText.Append('\f');
                }

                foreach (List<TextItem> lRow in PageText.GetRows(pDocument.Pages[i]))
                {
                    // an item of several lines stays on one line: its lines joined by spaces
                    lText.Append(string.Join("\t", lRow.Select(t => string.Join(" ", PageText.GetLines(t.Text)).Trim()))).Append("\r\n");
                }
            }

            File.WriteAllText(pFilePath, lText.ToString(), new UTF8Encoding(true));
        }
    }
}
