// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// the document a report run leaves behind, as pages of positioned text, lines, boxes and images.
// All positions and sizes are in inches from the page's top left corner.
using System;
using System.Collections.Generic;
using System.Drawing;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document
{
    public class SectionDocument : IDisposable
    {
        /// <summary>
        /// This stub stores the flag but never reads it, so pages always stay in memory; in
        /// ActiveReports, setting it keeps the document's pages in a temporary file on disk.
        /// </summary>
        public bool CacheToDisk { get; set; }
        public PagesCollection Pages { get; } = new PagesCollection();

        public void Dispose()
        {
            Pages.Clear();
        }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public class PagesCollection : List<Page>
    {
    }

    public class Page
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public List<PageItem> Items { get; } = new List<PageItem>();
    }

    public abstract class PageItem
    {
        public RectangleF Bounds { get; set; }
    }

    public class TextItem : PageItem
    {
        public string Text { get; set; }
        public System.Drawing.Font Font { get; set; }
        public System.Drawing.Color ForeColor { get; set; } = System.Drawing.Color.Black;
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public TextAlignment Alignment { get; set; }
        public VerticalTextAlignment VerticalAlignment { get; set; }
        public bool WordWrap { get; set; } = true;
    }

    public class LineItem : PageItem
    {
        public PointF Start { get; set; }
        public PointF End { get; set; }
        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.Black;
        public float LineWeight { get; set; } = 1f;
    }

    public class BoxItem : PageItem
    {
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.Transparent;
        public float LineWeight { get; set; } = 1f;
    }

    public class ImageItem : PageItem
    {
        public System.Drawing.Image Image { get; set; }
    }
}
