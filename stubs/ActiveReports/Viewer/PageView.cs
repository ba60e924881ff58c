// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// the scrollable area of the viewer that shows the pages (and, small, the sidebar's page thumbnails).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Rendering;
using GrapeCity.Viewer.Common.Model;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    internal class PageView : ScrollableControl
    {
        private const int Gap = 12;

        private SectionDocument mDocument;
        private float mZoom = 1f;
        private ViewType mViewType = ViewType.SinglePage;
        private int mCurrentPage;
        private MouseMode mMouseMode = MouseMode.Pan;
        private readonly float mDpi;

        // page number (0-based) and its rectangle in the scrolled area, at the current scale
        private readonly List<KeyValuePair<int, Rectangle>> mLayout = new List<KeyValuePair<int, Rectangle>>();
        private float mScale = 1f;

        private Point mDragStart;
        private Point mScrollStart;
        private Rectangle mSelection = Rectangle.Empty;
        private bool mDragging;

        public PageView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.ControlDark;
            // pixels to the inch of a screen at 100 %
            mDpi = 96f;
        }

        /// <summary>Raised when a page is clicked in a thumbnail view.</summary>
        public event EventHandler<int> PageClick;

        /// <summary>Shows pages as clickable thumbnails with their numbers (the sidebar).</summary>
        public bool Thumbnails { get; set; }

        public SectionDocument Document
        {
            get => mDocument;
            set
            {
                mDocument = value;
                mSelection = Rectangle.Empty;
                UpdateLayout();
            }
        }

        public int PageCount => mDocument?.Pages.Count ?? 0;

        /// <summary>The zoom factor, or -1 (fit width) or -2 (whole page).</summary>
        public float Zoom
        {
            get => mZoom;
            set
            {
                mZoom = value;
                UpdateLayout();
            }
        }

        public ViewType ViewType
        {
            get => mViewType;
            set
            {
                mViewType = value;
                UpdateLayout();
                ScrollToCurrentPage();
            }
        }

        public MouseMode MouseMode
        {
            get => mMouseMode;
            set
            {
                mMouseMode = value;
                mSelection = Rectangle.Empty;
                Cursor = value == MouseMode.Pan ? Cursors.Hand : Cursors.Cross;
                Invalidate();
            }
        }

        /// <summary>1-based; 0 when there are no pages.</summary>
        public int CurrentPage
        {
            get => Math.Min(mCurrentPage, PageCount);
            set
            {
                mCurrentPage = PageCount == 0 ? Math.Max(0, value) : Math.Max(1, Math.Min(value, PageCount));
                mSelection = Rectangle.Empty;
                UpdateLayout();
                ScrollToCurrentPage();
            }
        }

        #region Layout

        private int Columns => Thumbnails || mViewType != ViewType.Multipage ? 1
            : Math.Max(2, mZoom > 0 ? (ClientSize.Width - Gap) / Math.Max(1, (int)(MaxPageSize().Width * mDpi * mZoom) + Gap) : 2);

        private SizeF MaxPageSize()
        {
            if (PageCount == 0)
            {
                return new SizeF(8.5f, 11f);
            }

            return new SizeF(mDocument.Pages.Max(p => p.Width), mDocument.Pages.Max(p => p.Height));
        }

        /// <summary>Pixels per inch of the page at the current zoom.</summary>
        private float GetScale()
        {
            if (mZoom > 0)
            {
                return mDpi * mZoom;
            }

            SizeF lPage = MaxPageSize();
            int lColumns = Columns;
            // room for the vertical scrollbar unless one whole page is shown
            bool lScrollBar = mZoom != -2 || mViewType != ViewType.SinglePage;
            float lWidth = ClientSize.Width - Gap * (lColumns + 1) - (lScrollBar ? SystemInformation.VerticalScrollBarWidth : 0);
            float lScale = lWidth / (lColumns * lPage.Width);
            if (mZoom == -2)
            {
                lScale = Math.Min(lScale, (ClientSize.Height - 2 * Gap) / lPage.Height);
            }

            return Math.Max(1f, lScale);
        }

        private void UpdateLayout()
        {
            mLayout.Clear();
            mScale = Thumbnails ? mDpi * mZoom : GetScale();

            List<int> lPages = new List<int>();
            if (mViewType == ViewType.SinglePage && !Thumbnails)
            {
                if (CurrentPage > 0)
                {
                    lPages.Add(CurrentPage - 1);
                }
            }
            else
            {
                lPages.AddRange(Enumerable.Range(0, PageCount));
            }

            int lColumns = Columns;
            int lLabel = Thumbnails ? Font.Height : 0;
            SizeF lMax = MaxPageSize();
            int lCellWidth = (int)(lMax.Width * mScale);
            int lContentWidth = lColumns * (lCellWidth + Gap) + Gap;
            int lLeft = Math.Max(0, (ClientSize.Width - lContentWidth) / 2);
            int lTop = Gap;
            int lRowHeight = 0;

            for (int i = 0; i < lPages.Count; i++)
            {
                Page lPage = mDocument.Pages[lPages[i]];
                int lColumn = i % lColumns;
                if (lColumn == 0 && i > 0)
                {
                    lTop += lRowHeight + Gap + lLabel;
                    lRowHeight = 0;
                }

                Size lSize = new Size((int)(lPage.Width * mScale), (int)(lPage.Height * mScale));
                int lX = lLeft + Gap + lColumn * (lCellWidth + Gap) + (lCellWidth - lSize.Width) / 2;
                mLayout.Add(new KeyValuePair<int, Rectangle>(lPages[i], new Rectangle(new Point(lX, lTop), lSize)));
                lRowHeight = Math.Max(lRowHeight, lSize.Height);
            }

            AutoScrollMinSize = mLayout.Count == 0 ? Size.Empty : new Size(lContentWidth, lTop + lRowHeight + Gap + lLabel);
            Invalidate();
        }

        private void ScrollToCurrentPage()
        {
            if (mViewType == ViewType.SinglePage && !Thumbnails)
            {
                AutoScrollPosition = Point.Empty;
                return;
            }

            foreach (KeyValuePair<int, Rectangle> lEntry in mLayout)
            {
                if (lEntry.Key == CurrentPage - 1)
                {
                    AutoScrollPosition = new Point(-AutoScrollPosition.X, Math.Max(0, lEntry.Value.Top - Gap));
                    break;
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mZoom < 0 || mViewType == ViewType.Multipage || Thumbnails)
            {
                UpdateLayout();
            }
            else
            {
                Invalidate();
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point lOffset = AutoScrollPosition;
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.TranslateTransform(lOffset.X, lOffset.Y);
            DrawPages(e.Graphics, new Rectangle(e.ClipRectangle.X - lOffset.X, e.ClipRectangle.Y - lOffset.Y,
                e.ClipRectangle.Width, e.ClipRectangle.Height));

            if (mSelection.Width > 0 && mSelection.Height > 0)
            {
                using (Pen lPen = new Pen(Color.RoyalBlue) { DashStyle = DashStyle.Dash })
                using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(40, Color.RoyalBlue)))
                {
                    e.Graphics.FillRectangle(lBrush, mSelection);
                    e.Graphics.DrawRectangle(lPen, mSelection);
                }
            }
        }

        /// <summary>Draws the pages that meet pArea (in the coordinates of the scrolled area).</summary>
        private void DrawPages(Graphics pGraphics, Rectangle pArea)
        {
            foreach (KeyValuePair<int, Rectangle> lEntry in mLayout)
            {
                Rectangle lRect = lEntry.Value;
                Rectangle lOuter = Rectangle.Inflate(lRect, 4, 4 + (Thumbnails ? Font.Height : 0));
                if (!lOuter.IntersectsWith(pArea))
                {
                    continue;
                }

                pGraphics.FillRectangle(Brushes.Gray, lRect.X + 3, lRect.Y + 3, lRect.Width, lRect.Height);
                pGraphics.FillRectangle(Brushes.White, lRect);

                GraphicsState lState = pGraphics.Save();
                pGraphics.SetClip(lRect, CombineMode.Intersect);
                PageRenderer.DrawPage(pGraphics, mDocument.Pages[lEntry.Key], lRect.X, lRect.Y, mScale);
                pGraphics.Restore(lState);

                pGraphics.DrawRectangle(Pens.Black, lRect);
                if (Thumbnails)
                {
                    if (lEntry.Key == CurrentPage - 1)
                    {
                        using (Pen lPen = new Pen(SystemColors.Highlight, 3))
                        {
                            pGraphics.DrawRectangle(lPen, Rectangle.Inflate(lRect, 2, 2));
                        }
                    }

                    TextRenderer.DrawText(pGraphics, (lEntry.Key + 1).ToString(), Font,
                        new Rectangle(lRect.X, lRect.Bottom + 3, lRect.Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                }
            }
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // a click takes the keyboard, as the real viewer does (the form's keys, e.g. Ctrl+Q, then reach it)
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (Thumbnails)
            {
                int lPage = PageAt(ToArea(e.Location));
                if (lPage >= 0)
                {
                    PageClick?.Invoke(this, lPage + 1);
                }

                return;
            }

            mDragging = true;
            mDragStart = e.Location;
            mScrollStart = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            mSelection = Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mDragging)
            {
                return;
            }

            if (mMouseMode == MouseMode.Pan)
            {
                // dragging moves the pages with the mouse
                AutoScrollPosition = new Point(mScrollStart.X - (e.X - mDragStart.X), mScrollStart.Y - (e.Y - mDragStart.Y));
                Invalidate();
                return;
            }

            Point lStart = ToArea(mDragStart, mScrollStart);
            Point lEnd = ToArea(e.Location);
            mSelection = Rectangle.FromLTRB(Math.Min(lStart.X, lEnd.X), Math.Min(lStart.Y, lEnd.Y), Math.Max(lStart.X, lEnd.X), Math.Max(lStart.Y, lEnd.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!mDragging)
            {
                return;
            }

            mDragging = false;
            if (mMouseMode == MouseMode.Pan || mSelection.Width < 2 || mSelection.Height < 2)
            {
                return;
            }

            try
            {
                if (mMouseMode == MouseMode.Snapshot)
                {
                    Clipboard.SetImage(GetSnapshot(mSelection));
                }
                else
                {
                    string lText = GetSelectedText(mSelection);
                    if (lText.Length > 0)
                    {
                        Clipboard.SetText(lText);
                    }
                }
            }
            catch (Exception ex) when (ex is ExternalException || ex is ThreadStateException)
            {
                // no clipboard to copy to: the selection stays on the screen
            }
        }

        /// <summary>The point in the scrolled area under a point of the control.</summary>
        private Point ToArea(Point pPoint)
        {
            return ToArea(pPoint, new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y));
        }

        private static Point ToArea(Point pPoint, Point pScroll)
        {
            return new Point(pPoint.X + pScroll.X, pPoint.Y + pScroll.Y);
        }

        private int PageAt(Point pPoint)
        {
            foreach (KeyValuePair<int, Rectangle> lEntry in mLayout)
            {
                if (Rectangle.Inflate(lEntry.Value, 4, 4).Contains(pPoint))
                {
                    return lEntry.Key;
                }
            }

            return -1;
        }

        /// <summary>The text of the items within the selection, in reading order (items of a row by tabs).</summary>
        public string GetSelectedText(Rectangle pSelection)
        {
            StringBuilder lText = new StringBuilder();
            foreach (KeyValuePair<int, Rectangle> lEntry in mLayout)
            {
                Rectangle lPart = Rectangle.Intersect(lEntry.Value, pSelection);
                if (lPart.IsEmpty)
                {
                    continue;
                }

                RectangleF lInches = new RectangleF((lPart.X - lEntry.Value.X) / mScale, (lPart.Y - lEntry.Value.Y) / mScale,
                    lPart.Width / mScale, lPart.Height / mScale);
                Page lPage = new Page();
                lPage.Items.AddRange(mDocument.Pages[lEntry.Key].Items.OfType<TextItem>().Where(t => t.Bounds.IntersectsWith(lInches)));
                foreach (List<TextItem> lRow in PageText.GetRows(lPage))
                {
                    lText.AppendLine(string.Join("\t", lRow.Select(t => t.Text)));
                }
            }

            return lText.ToString().TrimEnd();
        }

        /// <summary>A picture of the pages within the selection, as the screen shows them.</summary>
        public Bitmap GetSnapshot(Rectangle pSelection)
        {
            Bitmap lBitmap = new Bitmap(pSelection.Width, pSelection.Height);
            using (Graphics lGraphics = Graphics.FromImage(lBitmap))
            {
                lGraphics.Clear(BackColor);
                lGraphics.PageUnit = GraphicsUnit.Pixel;
                lGraphics.TranslateTransform(-pSelection.X, -pSelection.Y);
                DrawPages(lGraphics, pSelection);
            }

            return lBitmap;
        }

        #endregion
    }
}
