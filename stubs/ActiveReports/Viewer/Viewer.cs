// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// the Windows Forms report viewer: runs a report, shows its pages at a zoom in one of three layouts,
// a sidebar of page thumbnails, a (hidden) toolbar, and prints the pages.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Rendering.Printing;
using GrapeCity.Viewer.Common.Model;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : UserControl
    {
        private readonly PageView mPages;

        public Viewer()
        {
            mPages = new PageView { Dock = DockStyle.Fill };
            Toolbar = new ToolbarT();
            Sidebar = new SidebarT();
            Sidebar.ThumbnailsPanel.View.PageClick += (sender, pPage) => CurrentPage = pPage;

            // docked last to first: toolbar on top, sidebar on the left, the pages fill the rest
            Controls.Add(mPages);
            Controls.Add(Sidebar.Panel);
            Controls.Add(Toolbar.ToolStrip);
        }

        /// <summary>Raised when LoadDocument has run the report and shows its pages.</summary>
        public event EventHandler LoadCompleted;

        /// <summary>The pages shown: the document of the last report loaded.</summary>
        public SectionDocument Document { get; private set; }

        /// <summary>The page shown (1-based); 0 while there are no pages. Values out of range are moved into it.</summary>
        public int CurrentPage
        {
            get => mPages.CurrentPage;
            set
            {
                mPages.CurrentPage = value;
                Sidebar.ThumbnailsPanel.View.CurrentPage = value;
            }
        }

        /// <summary>The zoom factor (1 = 100 %), or -1 to fit the page's width, -2 to show the whole page.</summary>
        public float Zoom
        {
            get => mPages.Zoom;
            set => mPages.Zoom = value;
        }

        public ViewType ViewType
        {
            get => mPages.ViewType;
            set => mPages.ViewType = value;
        }

        public MouseMode MouseMode
        {
            get => mPages.MouseMode;
            set => mPages.MouseMode = value;
        }

        /// <summary>Pages to load before showing (0 or less: all). The stand-in always loads all pages.</summary>
        public int PreviewPages { get; set; }

        public SidebarT Sidebar { get; }

        public ToolbarT Toolbar { get; }

        /// <summary>Runs the report, shows its first page and raises LoadCompleted.</summary>
        public void LoadDocument(SectionReport pReport)
        {
            pReport.Run();
            Document = pReport.Document;
            mPages.Document = Document;
            Sidebar.ThumbnailsPanel.View.Document = Document;
            CurrentPage = 1;
            LoadCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Prints the pages through System.Drawing.Printing, after the print dialog when asked. When no printer can
        /// be had the viewer says so in a message box and gives false. With pUsePrintingThread the pages are sent
        /// from another thread and true means the printing started.
        /// </summary>
        public bool Print(bool pShowPrintDialog, bool pShowProgress, bool pUsePrintingThread)
        {
            if (Document == null || Document.Pages.Count == 0)
            {
                return false;
            }

            DocumentPrinter lPrinter = new DocumentPrinter(Document, ParentForm?.Text);
            if (pShowPrintDialog)
            {
                using (PrintDialog lDialog = new PrintDialog())
                {
                    lDialog.Document = lPrinter.PrintDocument;
                    lDialog.AllowSomePages = true;
                    lDialog.UseEXDialog = true;
                    if (lDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }

            if (!pUsePrintingThread || !lPrinter.PrintDocument.PrinterSettings.IsValid)
            {
                return ReportPrintResult(lPrinter.Print(pShowProgress));
            }

            Thread lThread = new Thread(() =>
            {
                Exception lError = lPrinter.Print(pShowProgress);
                if (lError != null && IsHandleCreated)
                {
                    BeginInvoke(new Action(() => ReportPrintResult(lError)));
                }
            });
            lThread.IsBackground = true;
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.Start();
            return true;
        }

        private bool ReportPrintResult(Exception pError)
        {
            if (pError == null)
            {
                return true;
            }

            MessageBox.Show(this, "The report was not printed: " + pError.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        #region Sidebar and toolbar

        /// <summary>The side panel: page thumbnails (the other panels keep their settings only).</summary>
        public class SidebarT
        {
            private bool mVisible;

            internal SidebarT()
            {
                Panel = new Panel { Dock = DockStyle.Left, Width = 200, Visible = false, BorderStyle = BorderStyle.FixedSingle };
                Label lHeader = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight };
                PageView lThumbnails = new PageView { Dock = DockStyle.Fill, Thumbnails = true, Zoom = 0.1f, ViewType = ViewType.Continuous };
                Panel.Controls.Add(lThumbnails);
                Panel.Controls.Add(lHeader);

                ThumbnailsPanel = new PanelT(lHeader, lThumbnails);
                TocPanel = new PanelT(null, null);
                ParametersPanel = new PanelT(null, null);
                SearchPanel = new PanelT(null, null);
            }

            internal Panel Panel { get; }

            public PanelT ThumbnailsPanel { get; }
            public PanelT TocPanel { get; }
            public PanelT ParametersPanel { get; }
            public PanelT SearchPanel { get; }

            public bool Visible
            {
                get => mVisible;
                set
                {
                    mVisible = value;
                    Panel.Visible = value;
                }
            }

            public int Width
            {
                get => Panel.Width;
                set => Panel.Width = value;
            }
        }

        /// <summary>A panel of the sidebar.</summary>
        public class PanelT
        {
            private readonly Label mHeader;
            private string mText;
            private ContextMenu mContextMenu;

            internal PanelT(Label pHeader, PageView pView)
            {
                mHeader = pHeader;
                View = pView;
            }

            internal PageView View { get; }

            public string Text
            {
                get => mText;
                set
                {
                    mText = value;
                    if (mHeader != null)
                    {
                        mHeader.Text = value;
                    }
                }
            }

            public ContextMenu ContextMenu
            {
                get => mContextMenu;
                set
                {
                    mContextMenu = value;
                    if (View != null)
                    {
                        View.ContextMenu = value;
                    }
                }
            }

            public int Width { get; set; }

            public bool Expanded { get; set; }

            /// <summary>The zoom of the thumbnails.</summary>
            public double Zoom
            {
                get => View?.Zoom ?? 1d;
                set
                {
                    if (View != null)
                    {
                        View.Zoom = (float)value;
                    }
                }
            }
        }

        /// <summary>The viewer's own toolbar (empty: the program brings its own).</summary>
        public class ToolbarT
        {
            internal ToolbarT()
            {
                ToolStrip = new ToolStrip { Dock = DockStyle.Top };
            }

            public ToolStrip ToolStrip { get; }
        }

        #endregion
    }
}
