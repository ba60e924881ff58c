/*
 * Hosts a report viewer with its own toolbar in place of the viewer's built-in one. The
 * constructor builds the designer controls, stores the settings and calls Init, which sets icons,
 * the zoom list and the export menu and hooks events. The form's Load event then runs LoadReport,
 * which builds a report from the settings and hands it to the viewer. The viewer's LoadCompleted
 * event fills the page box with "current/total". Zoom is passed around as a float where -1 and -2
 * are the fit-width and whole-page markers, and GetZoomValue, SetZoom and the zoom buttons all
 * rely on that convention. Exporting goes from the menu to a save dialog and then to the static
 * Export method.
 */
using System;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Export.Excel.Section;
using GrapeCity.ActiveReports.Export.Html.Section;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Export.Word.Section;
using GrapeCity.Viewer.Common.Model;
using obdaDor.Reports;
using obdaDor.Resources.Icons;
using obdaDor.Utils;

namespace obdaDor
{
    public partial class MainForm : Form
    {
        //****************************************************************************
        // class constructors
        //****************************************************************************
        public MainForm(ReportSettings pReportSettings)
        {
            // InitializeComponent must run first because Init works on the designer-created
            // controls. Settings must be set before the Load event, because FormLoad reads it.
            InitializeComponent();
            Settings = pReportSettings;
            Init();
        }

        //****************************************************************************
        // Public & Private properties
        //****************************************************************************
        private ReportSettings Settings { get; set; }
        /// <summary>
        /// The report shown in the viewer. LoadReport replaces it and UnloadReport disposes it and
        /// sets it back to null.
        /// </summary>
        private RptMain Report { get; set; }
        /// <summary>
        /// Built once in Init and shown again on every export click.
        /// </summary>
        private ContextMenuStrip ExportMenu { get; set; }

        //****************************************************************************
        ///     Initialization method
        //****************************************************************************
        private void Init()
        {
            // Hides the viewer's own toolbar, so the buttons on pnlToolbar are the only toolbar
            // the user sees.
            rptViewer.Toolbar.ToolStrip.Visible = false;

            // GetZoomValue parses the percent entries. The last two entries are the AppSettings
            // labels, which map to the markers -1 and -2.
            cmbZoom.Items.AddRange(new object[] {"10 %", "25 %", "50 %", "75 %", "100 %", "200 %", "400 %", "800 %", AppSettings.VarPageWidth, AppSettings.VarWholePage});

            btnPrint.BackgroundImage = Icons.print_form;
            btnPrintDirect.BackgroundImage = Icons.print;
            btnRefresh.BackgroundImage = Icons.refresh;
            btnZoomIn.BackgroundImage = Icons.zoom_in;
            btnZoomOut.BackgroundImage = Icons.zoom_out;
            btnPreviousPage.BackgroundImage = Icons.previous_page;
            btnNextPage.BackgroundImage = Icons.next_page;
            btnPanMode.BackgroundImage = Icons.pan;
            btnSelectionMode.BackgroundImage = Icons.selection;
            btnSnapshotMode.BackgroundImage = Icons.snapshot;
            btnSinglePageView.BackgroundImage = Icons.single_page_view;
            btnContinuousView.BackgroundImage = Icons.continuous_page_view;
            btnMultipageView.BackgroundImage = Icons.multipage_view;
            btnFitWidth.BackgroundImage = Icons.page_width;
            btnLastPage.BackgroundImage = Icons.last_page;
            btnFirstPage.BackgroundImage = Icons.first_page;
            btnFitPage.BackgroundImage = Icons.whole_page_zoom;
            btnToggleSidebar.BackgroundImage = Icons.tablica;
            btnExport.BackgroundImage = Icons.export;

            // Each item's name ("mnuItemPdf" and so on) is the key matched in
            // BtnExportMenuItemClick. If you rename one here, change the switch there too.
            ExportMenu = new ContextMenuStrip();
            ExportMenu.Items.Add(new ToolStripMenuItem("PDF", Icons.export, BtnExportMenuItemClick, "mnuItemPdf"));
            ExportMenu.Items.Add(new ToolStripMenuItem("RTF", Icons.export, BtnExportMenuItemClick, "mnuItemRtf"));
            ExportMenu.Items.Add(new ToolStripMenuItem("Excel", Icons.export, BtnExportMenuItemClick, "mnuItemExcel"));
            ExportMenu.Items.Add(new ToolStripMenuItem("HTML", Icons.export, BtnExportMenuItemClick, "mnuItemHtml"));
            ExportMenu.Items.Add(new ToolStripMenuItem("TXT", Icons.export, BtnExportMenuItemClick, "mnuItemTxt"));

            // Load is what triggers the first report load, so the report is only built once the
            // form is being shown.
            Load += FormLoad;
            KeyDown += FormKeyDown;
            rptViewer.LoadCompleted += RptViewerLoadCompleted;
        }

        //****************************************************************************
        ///     Method loads report
        //****************************************************************************
        private void LoadReport(ReportSettings pReportSettings)
        {
            // A null settings object returns early and leaves any report that is already loaded in
            // place.
            if(pReportSettings == null)
            {
                return;
            }

            // The old report is disposed before the new one is built, so only one report is held
            // at a time. If SetReport yields null, the method stops and loads nothing new.
            UnloadReport();
            SetReport(pReportSettings);

            if(Report == null)
            {
                return;
            }

            // Keeps the document's pages in memory rather than in a disk cache.
            Report.Document.CacheToDisk = false;

            rptViewer.LoadDocument(Report);
            // Each load or refresh resets the zoom to 1, and SetZoom writes "100 %" into the
            // combo.
            SetZoom(1);
        }

        private void SetReport(ReportSettings pReportSettings)
        {
            // The result can be null, and LoadReport checks for that before using it.
            Report = ReportUtil.GetReport(pReportSettings);
        }

        //****************************************************************************
        ///     Metoda prazni izvjestaj i oslobada memoriju
        //****************************************************************************
        private void UnloadReport()
        {
            if(Report == null)
            {
                return;
            }

            // The document is disposed before the report that owns it. Clearing the reference
            // afterwards makes a second UnloadReport call do nothing.
            Report.Document.Dispose();
            Report.Dispose();
            Report = null;
        }

        #region EVENT HANDLERS

        //****************************************************************************
        ///     Form OnLoad event
        //****************************************************************************
        private void FormLoad(object sender, EventArgs e)
        {
            LoadReport(Settings);
        }

        //****************************************************************************
        ///     Form OnKeyDown event
        //****************************************************************************
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            // Only the exact Ctrl+Q combination matches, not Ctrl+Shift+Q. KeyPreview, set in the
            // designer, lets the form see this key even when a child control has focus.
            if(e.KeyData == (Keys.Q | Keys.Control))
            {
                Application.Exit();
            }
        }

        //****************************************************************************
        ///     Event viewer load completed
        //****************************************************************************
        private void RptViewerLoadCompleted(object sender, EventArgs e)
        {
            // Runs after the viewer has a document, so the page count in the text box is valid.
            SetCurrentPage();
        }

        //****************************************************************************
        ///     Print button onClick event
        //****************************************************************************
        private void BtnPrintClick(object sender, EventArgs e)
        {
            // In the ActiveReports viewer, the first argument of Print controls whether the print
            // dialog is shown. It is true here and false in BtnPrintDirectClick.
            rptViewer.Print(true, true, true);
        }

        private void BtnPrintDirectClick(object sender, EventArgs e)
        {
            rptViewer.Print(false, true, true);
        }

        //****************************************************************************
        ///     Zoom out button onClick event
        //****************************************************************************
        private void BtnZoomOutClick(object sender, EventArgs e)
        {
            // While a fit mode is active, stepping is skipped. Otherwise -1 - 0.1 would give -1.1,
            // which SetZoom neither clamps nor labels, leaving an empty combo.
            if(rptViewer.Zoom == -1 || rptViewer.Zoom == -2)
            {
                return;
            }

            // Each step is 0.1. For example, 1.0 becomes 0.9 and shows "90 %". At 0.1 the result
            // 0.0 is clamped back up to 0.1 by SetZoom.
            SetZoom(rptViewer.Zoom - 0.1f);
        }

        //****************************************************************************
        ///     Zoom in button onClick event
        //****************************************************************************
        private void BtnZoomInClick(object sender, EventArgs e)
        {
            if(rptViewer.Zoom == -1 || rptViewer.Zoom == -2)
            {
                return;
            }

            // At 8, adding 0.1 gives 8.1, which SetZoom clamps back to 8 ("800 %").
            SetZoom(rptViewer.Zoom + 0.1f);
        }

        //****************************************************************************
        ///     Fit width button onClick event
        //****************************************************************************
        private void BtnFitWidthClick(object sender, EventArgs e)
        {
            // -1 is the marker SetZoom shows as AppSettings.VarPageWidth.
            SetZoom(-1);
        }

        //****************************************************************************
        ///     Fit page button onClick event
        //****************************************************************************
        private void BtnFitPageClick(object sender, EventArgs e)
        {
            // -2 is the marker SetZoom shows as AppSettings.VarWholePage.
            SetZoom(-2);
        }

        //****************************************************************************
        ///     Zoom combo box SelectedValueChanged event
        //****************************************************************************
        private void CmbZoomSelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if(cmb == null)
            {
                return;
            }

            // A list pick sets the viewer zoom directly and skips SetZoom's clamping. Every list
            // entry already lies in range: "10 %" gives 0.1, "800 %" gives 8, and the labels give
            // -1 or -2.
            rptViewer.Zoom = GetZoomValue(cmb.SelectedItem);
        }

        //****************************************************************************
        ///     Zoom combobox OnKeyDown event
        //****************************************************************************
        private void CmbZoomKeyDown(object sender, KeyEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if(cmb == null)
            {
                return;
            }

            if(e.KeyData == Keys.Return)
            {
                // Typed text is applied only on Enter and goes through SetZoom. For example, "1000
                // %" parses to 10 and is clamped to 8.
                SetZoom(GetZoomValue(cmb.Text));
            }
        }

        //****************************************************************************
        ///     Single page view button onClick event
        //****************************************************************************
        private void BtnSinglePageViewClick(object sender, EventArgs e)
        {
            // Re-applying the current zoom after changing view type resyncs the combo text with
            // the viewer.
            rptViewer.ViewType = ViewType.SinglePage;
            SetZoom(rptViewer.Zoom);
        }

        //****************************************************************************
        ///     Continuous page view button onClick event
        //****************************************************************************
        private void BtnContinuousViewClick(object sender, EventArgs e)
        {
            rptViewer.ViewType = ViewType.Continuous;
            SetZoom(rptViewer.Zoom);
        }

        //****************************************************************************
        ///     Multipage view button onClick event
        //****************************************************************************
        private void BtnMultipageViewClick(object sender, EventArgs e)
        {
            rptViewer.ViewType = ViewType.Multipage;
            SetZoom(rptViewer.Zoom);
        }

        //****************************************************************************
        ///     Previous page button onClick event
        //****************************************************************************
        private void BtnPreviousPageClick(object sender, EventArgs e)
        {
            // Pages are counted from 1, so this guard stops the viewer going below page 1. The
            // text box is updated by hand after each move.
            if(rptViewer.CurrentPage > 1)
            {
                rptViewer.CurrentPage--;
                SetCurrentPage();
            }
        }

        //****************************************************************************
        ///     First page button onClick event
        //****************************************************************************
        private void BtnFirstPageClick(object sender, EventArgs e)
        {
            rptViewer.CurrentPage = 1;
            SetCurrentPage();
        }

        //****************************************************************************
        ///     Next page button onClick event
        //****************************************************************************
        private void BtnNextPageClick(object sender, EventArgs e)
        {
            // The document's page count is the upper bound for moving forward.
            if(rptViewer.CurrentPage < rptViewer.Document.Pages.Count)
            {
                rptViewer.CurrentPage++;
                SetCurrentPage();
            }
        }

        //****************************************************************************
        ///     Last page button onClick event
        //****************************************************************************
        private void BtnLastPageClick(object sender, EventArgs e)
        {
            // The last page number equals the page count.
            rptViewer.CurrentPage = rptViewer.Document.Pages.Count;
            SetCurrentPage();
        }

        //****************************************************************************
        ///     TextBox Current page OnKeyDown event
        //****************************************************************************
        private void TxtCurrentPageKeyDown(object sender, KeyEventArgs e)
        {
            TextBoxEx textbox = sender as TextBoxEx;
            if(textbox == null)
            {
                return;
            }

            if(e.KeyData == Keys.Return)
            {
                // Typed text is parsed by the string overload of SetCurrentPage, which also
                // rewrites the box.
                SetCurrentPage(textbox.Text);
            }
        }

        //****************************************************************************
        ///     Refresh button onClick event
        //****************************************************************************
        private void BtnRefreshClick(object sender, EventArgs e)
        {
            // Rebuilds the report from the same settings. This disposes the old report and resets
            // the zoom to 100 %.
            LoadReport(Settings);
        }

        //****************************************************************************
        ///     Toggle sidebar button onClick event
        //****************************************************************************
        private void BtnToggleSidebarClick(object sender, EventArgs e)
        {
            rptViewer.Sidebar.Visible = !rptViewer.Sidebar.Visible;
        }

        //****************************************************************************
        ///     Pan mode button onClick event
        //****************************************************************************
        private void BtnPanMode(object sender, EventArgs e)
        {
            // Pan, Snapshot and TextSelect are the three mouse modes the toolbar offers.
            rptViewer.MouseMode = MouseMode.Pan;
        }

        //****************************************************************************
        ///     Snapshot mode button onClick event
        //****************************************************************************
        private void BtnSnapshotModeClick(object sender, EventArgs e)
        {
            rptViewer.MouseMode = MouseMode.Snapshot;
        }

        //****************************************************************************
        ///     Selection mode button onClick event
        //****************************************************************************
        private void BtnSelectionModeClick(object sender, EventArgs e)
        {
            rptViewer.MouseMode = MouseMode.TextSelect;
        }

        //****************************************************************************
        ///     Export button onClick event
        //****************************************************************************
        private void BtnExportClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if(button == null)
            {
                return;
            }

            // A y offset of button.Height opens the menu just below the button's bottom-left
            // corner.
            ExportMenu.Show(button, 0, button.Height);
        }

        //****************************************************************************
        ///     Export menu item button onClick event
        //****************************************************************************
        private void BtnExportMenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
            if(mnuItem == null)
            {
                return;
            }

            // Stays PDF if the item name matches no case in the switch below.
            ExportType exportType = ExportType.Pdf;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The initial folder and file name come from the "ExportDirectory" and
            // "ExportFileName" setting entries.
            saveFileDialog.InitialDirectory = Settings.Get("ExportDirectory", SettingType.Variable).ToStr();
            saveFileDialog.AddExtension = true;
            saveFileDialog.FileName = Settings.Get("ExportFileName", SettingType.Variable).ToStr();

            // These names are the ones given to the menu items in Init. The chosen case sets both
            // the export type and the dialog's extension and filter.
            switch(mnuItem.Name)
            {
                case "mnuItemPdf":
                    exportType = ExportType.Pdf;
                    saveFileDialog.DefaultExt = "pdf";
                    saveFileDialog.Filter = "Pdf Files (*.pdf)|*.pdf";
                    break;
                case "mnuItemRtf":
                    exportType = ExportType.Rtf;
                    saveFileDialog.DefaultExt = "rtf";
                    saveFileDialog.Filter = "Rtf Files (*.rtf)|*.rtf";
                    break;
                case "mnuItemHtml":
                    exportType = ExportType.Html;
                    saveFileDialog.DefaultExt = "html";
                    saveFileDialog.Filter = "Html Files (*.html)|*.html";
                    break;
                case "mnuItemExcel":
                    exportType = ExportType.Excel;
                    saveFileDialog.DefaultExt = "xlsx";
                    saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
                    break;
                case "mnuItemTxt":
                    exportType = ExportType.Txt;
                    saveFileDialog.DefaultExt = "txt";
                    saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
                    break;
            }

            // If the user cancels, nothing is written.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Exports whatever document the viewer currently holds, not a fresh build of the
            // report.
            Export(exportType, saveFileDialog.FileName, rptViewer.Document);
        }

        #endregion

        private float GetZoomValue(object pValue)
        {
            // Strips the percent sign before parsing. For example, "75 %" becomes "75", which
            // gives 75. The two labels are overridden just below.
            float res = pValue.ToStr().Replace("%", "").Trim().ToFloat(-1);

            if(pValue.ToStr().Equals(AppSettings.VarPageWidth))
            {
                res = -1;
            }
            else if(pValue.ToStr().Equals(AppSettings.VarWholePage))
            {
                res = -2;
            }

            // Percent values are divided down to a factor, so 75 becomes 0.75. The negative
            // markers pass through unchanged.
            return res >= 0 ? res / 100 : res;
        }

        private void SetZoom(float pZoomFactor)
        {
            string zoom = "";

            // Non-negative values are clamped to the range 0.1 to 8, so 0.05 becomes 0.1 and 12
            // becomes 8. Negative markers skip both checks.
            if(pZoomFactor >= 0 && pZoomFactor < 0.1)
            {
                pZoomFactor = (float) 0.1;
            }

            if(pZoomFactor > 8)
            {
                pZoomFactor = 8;
            }

            rptViewer.Zoom = pZoomFactor;

            if(pZoomFactor > 0)
            {
                // The label is the factor as a rounded percent. For example, 0.9 becomes 90 and
                // shows "90 %". A negative value other than -1 or -2 leaves the combo text empty.
                zoom = Math.Round(pZoomFactor * 100, 0, MidpointRounding.AwayFromZero).ToInt(10).ToStr() + " %";
            }
            else if(pZoomFactor == -1)
            {
                zoom = AppSettings.VarPageWidth;
            }
            else if(pZoomFactor == -2)
            {
                zoom = AppSettings.VarWholePage;
            }

            cmbZoom.Text = zoom;
        }

        private void SetCurrentPage(string pValue)
        {
            // Starts from the viewer's page, so input that is invalid or out of range keeps the
            // current page.
            int currentPage = rptViewer.CurrentPage;
            int newPage;

            // Removes all spaces, so " 3 / 10 " becomes "3/10".
            pValue = pValue.Trim().Replace(" ", "");

            if(pValue.Contains("/"))
            {
                // Only the part before the slash counts, so "3/10" gives 3. This lets the user
                // edit the shown "current/total" text in place.
                newPage = pValue.Split('/')[0].ToInt(-1);
            }
            else
            {
                newPage = pValue.ToInt(currentPage);
            }

            // A page outside 1 to the page count is ignored. For example, "15" with 10 pages stays
            // on the current page.
            if(newPage > 0 && newPage <= rptViewer.Document.Pages.Count)
            {
                currentPage = newPage;
            }

            rptViewer.CurrentPage = currentPage;

            // Always rewrites the box, which replaces whatever the user typed with the real
            // "current/total".
            txtCurrentPage.Text = currentPage.ToStr() + "/" + rptViewer.Document.Pages.Count.ToStr();
        }

        private void SetCurrentPage()
        {
            // Only reformats the text from the viewer's state; it does not change the page.
            txtCurrentPage.Text = rptViewer.CurrentPage.ToStr() + "/" + rptViewer.Document.Pages.Count.ToStr();
        }

        /// <summary>
        /// Static and depends only on its arguments, so it can export any section document without
        /// the form's state.
        /// </summary>
        internal static void Export(ExportType pExportType, string pFileName, GrapeCity.ActiveReports.Document.SectionDocument pDocument)
        {
            // An empty file name returns without writing anything.
            if(pFileName.IsEmpty())
            {
                return;
            }

            switch(pExportType)
            {
                case ExportType.Pdf:
                    PdfExport pdfExport = new PdfExport();
                    pdfExport.Export(pDocument, pFileName);
                    break;
                case ExportType.Rtf:
                    RtfExport rtfExport = new RtfExport();
                    // RTF export keeps shapes and page breaks.
                    rtfExport.EnableShapes = true;
                    rtfExport.Pagination = true;
                    rtfExport.Export(pDocument, pFileName);
                    break;
                case ExportType.Html:
                    HtmlExport htmlExport = new HtmlExport();
                    htmlExport.Export(pDocument, pFileName);
                    break;
                case ExportType.Excel:
                    XlsExport xlsxExport = new XlsExport();
                    // Xlsx format matches the ".xlsx" extension that the save dialog offers.
                    xlsxExport.FileFormat = FileFormat.Xlsx;
                    xlsxExport.AutoRowHeight = true;
                    xlsxExport.Export(pDocument, pFileName);
                    break;
                case ExportType.Txt:
                    // Written with its full name because the Xml.Section namespace is not imported
                    // at the top.
                    GrapeCity.ActiveReports.Export.Xml.Section.TextExport txtExport = new GrapeCity.ActiveReports.Export.Xml.Section.TextExport();
                    txtExport.Export(pDocument, pFileName);
                    break;
            }
        }
    }
}
