/*
 * xUnit tests that open MainForm on RptCuttingList against a fresh TestDb, press its buttons and
 * type into its boxes, and check the viewer's zoom, page, view and mouse modes, and the files the
 * export menu writes. xUnit builds a new instance for each test, so every test gets its own
 * database, temp folder and form, and Dispose removes them. The form's controls and handlers are
 * private, so Member, TypeAndEnter and the export helper reach them by name through reflection.
 * Each action is followed by Application.DoEvents so that queued messages are handled before the
 * next assertion.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using GrapeCity.Viewer.Common.Model;
using obdaDor.Utils;
using Xunit;

namespace obdaDor.Tests
{
    /// <summary>
    /// MainForm (under Xvfb) on RptCuttingList from the test database, a report of several pages: the viewer's
    /// zoom, paging, view and mouse modes, sidebar, refresh and export menu, through the form's own buttons and boxes.
    /// </summary>
    public sealed class ViewerTests : IDisposable
    {
        private readonly TestDb mDb;
        private readonly MainForm mForm;

        public ViewerTests()
        {
            mDb = new TestDb();
            // The export menu saves into this setting's directory, so pointing it at the test's
            // temp folder lets the export tests find the files there, and Dispose deletes them
            // with the folder.
            mDb.Execute("UPDATE tblReportPostavke SET Vrijednost = '" + mDb.Folder + "' WHERE Report = 'RptCuttingList' AND Varijabla = 'ExportDirectory';");
            mForm = new MainForm(new ReportSettings("RptCuttingList", 1, mDb.Connection, 1));
            mForm.Show();
            // Pumps the messages queued by Show so that the form's start-up handling runs before
            // any test reads the viewer.
            Application.DoEvents();
        }

        /// <summary>
        /// These properties are read anew on every use, so each assertion sees the state left by
        /// the last click.
        /// </summary>
        private Viewer Viewer => Member<Viewer>("rptViewer");
        private string ZoomText => Member<ComboBox>("cmbZoom").Text;
        private string PageBox => Member<Control>("txtCurrentPage").Text;
        private int Pages => Viewer.Document.Pages.Count;

        [Fact]
        public void Zoom_ButtonsAndZoomBox()
        {
            Assert.Equal("100 %", ZoomText);
            Click("btnZoomIn");
            // Rounding to two decimals absorbs float error in the zoom step. From 1.0 one step in
            // gives 1.1, shown as "110 %".
            Assert.Equal(("110 %", 1.1f), (ZoomText, (float)Math.Round(Viewer.Zoom, 2)));
            Click("btnZoomOut");
            Click("btnZoomOut");
            // Two steps out from 110 % land on 90 %, so each step is 10 points.
            Assert.Equal(("90 %", 0.9f), (ZoomText, (float)Math.Round(Viewer.Zoom, 2)));

            Click("btnFitWidth");
            // The fit modes show a text from AppSettings in the box and put the viewer's Zoom at
            // -1 (page width) or -2 (whole page), not a percentage.
            Assert.Equal((AppSettings.VarPageWidth, -1f), (ZoomText, Viewer.Zoom));
            Click("btnZoomIn"); // no step from a fit mode
            Assert.Equal(-1f, Viewer.Zoom);
            Click("btnFitPage");
            Assert.Equal((AppSettings.VarWholePage, -2f), (ZoomText, Viewer.Zoom));

            // A bare number is taken as a percentage. Values outside the range are clamped: 900
            // gives 800 % and 5 gives 10 %.
            TypeAndEnter("cmbZoom", "150", "CmbZoomKeyDown");
            Assert.Equal(("150 %", 1.5f), (ZoomText, Viewer.Zoom));
            TypeAndEnter("cmbZoom", "900 %", "CmbZoomKeyDown");
            Assert.Equal(("800 %", 8f), (ZoomText, Viewer.Zoom));
            // At the 800 % maximum, zooming in leaves the zoom unchanged.
            Click("btnZoomIn");
            Assert.Equal(("800 %", 8f), (ZoomText, Viewer.Zoom));
            TypeAndEnter("cmbZoom", "5", "CmbZoomKeyDown");
            Assert.Equal(("10 %", 0.1f), (ZoomText, Viewer.Zoom));

            // Setting SelectedItem goes through the combo box's selection path, not the KeyDown
            // handler used above.
            Member<ComboBox>("cmbZoom").SelectedItem = "50 %";
            Assert.Equal(0.5f, Viewer.Zoom);
            Member<ComboBox>("cmbZoom").SelectedItem = AppSettings.VarWholePage;
            Assert.Equal(-2f, Viewer.Zoom);
        }

        [Fact]
        public void Paging_ButtonsAndPageBox()
        {
            int lCount = Pages;
            // At least three pages are needed so that the first, the one before last and the last
            // page are all different.
            Assert.True(lCount > 2, "the cutting list has several pages");
            Assert.Equal("1/" + lCount, PageBox);

            // Going back from page 1 stays on page 1, and going forward from the last page stays
            // on the last page.
            Click("btnPreviousPage");
            Assert.Equal("1/" + lCount, PageBox);
            Click("btnNextPage");
            Assert.Equal(("2/" + lCount, 2), (PageBox, Viewer.CurrentPage));
            Click("btnLastPage");
            Click("btnNextPage");
            Assert.Equal((lCount + "/" + lCount, lCount), (PageBox, Viewer.CurrentPage));
            Click("btnPreviousPage");
            Assert.Equal((lCount - 1) + "/" + lCount, PageBox);
            Click("btnFirstPage");
            Assert.Equal(("1/" + lCount, 1), (PageBox, Viewer.CurrentPage));

            TypeAndEnter("txtCurrentPage", "2", "TxtCurrentPageKeyDown");
            Assert.Equal(("2/" + lCount, 2), (PageBox, Viewer.CurrentPage));
            // Each rejected entry leaves the viewer on page 2: past the last page, zero, negative,
            // not a number, and the "page/count" form with a page out of range.
            foreach (string lOutOfRange in new[] { (lCount + 1).ToString(), "0", "-1", "abc", (lCount + 1) + "/" + lCount })
            {
                TypeAndEnter("txtCurrentPage", lOutOfRange, "TxtCurrentPageKeyDown");
                Assert.Equal(("2/" + lCount, 2), (PageBox, Viewer.CurrentPage));
            }

            // The "page/count" form the box displays is itself accepted as input when the page is
            // in range.
            TypeAndEnter("txtCurrentPage", lCount + "/" + lCount, "TxtCurrentPageKeyDown");
            Assert.Equal((lCount + "/" + lCount, lCount), (PageBox, Viewer.CurrentPage));
        }

        [Fact]
        public void ViewAndMouseModes_AndSidebar()
        {
            // The zoom is changed first so the test can show that switching view modes keeps 110
            // %.
            Click("btnZoomIn");
            Click("btnContinuousView");
            Assert.Equal((ViewType.Continuous, "110 %"), (Viewer.ViewType, ZoomText));
            Click("btnMultipageView");
            Assert.Equal(ViewType.Multipage, Viewer.ViewType);
            Click("btnSinglePageView");
            Assert.Equal((ViewType.SinglePage, 1.1f), (Viewer.ViewType, (float)Math.Round(Viewer.Zoom, 2)));

            Click("btnPanMode");
            Assert.Equal(MouseMode.Pan, Viewer.MouseMode);
            Click("btnSelectionMode");
            Assert.Equal(MouseMode.TextSelect, Viewer.MouseMode);
            Click("btnSnapshotMode");
            Assert.Equal(MouseMode.Snapshot, Viewer.MouseMode);

            // The test compares against the sidebar's starting visibility, so it does not depend
            // on the default.
            bool lSidebar = Viewer.Sidebar.Visible;
            Click("btnToggleSidebar");
            Assert.Equal(!lSidebar, Viewer.Sidebar.Visible);
            Click("btnToggleSidebar");
            Assert.Equal(lSidebar, Viewer.Sidebar.Visible);
        }

        [Fact]
        public void Refresh_ReloadsDataAndStartsAgainOnFirstPage()
        {
            // Moving to the last page and zooming in first makes the reset to page 1 and 100 %
            // visible after the refresh.
            Click("btnLastPage");
            Click("btnZoomIn");
            // The data changes under the loaded document, and the next assertion shows the old
            // document lacks the new text. So the text found after the refresh can only come from
            // reloading.
            mDb.Execute("UPDATE tblCuttingList SET Objekt = 'Neboder Zagreb' WHERE BrDok = '105';");
            Assert.DoesNotContain("Neboder Zagreb", DocumentText());

            Click("btnRefresh");

            Assert.Contains("Objekt: Neboder Zagreb", DocumentText());
            Assert.Equal(("1/" + Pages, "100 %"), (PageBox, ZoomText));
        }

        [Theory]
        [InlineData("mnuItemPdf", "pdf")]
        [InlineData("mnuItemRtf", "rtf")]
        [InlineData("mnuItemExcel", "xlsx")]
        [InlineData("mnuItemHtml", "html")]
        [InlineData("mnuItemTxt", "txt")]
        public void ExportMenu_SavesInExportDirectoryUnderExportFileName(string pItem, string pExtension)
        {
            // Pressing Save in the dialog keeps its suggested name and folder, so the file is
            // expected under the report's export file name in ExportDirectory.
            ExportThroughMenu(pItem, "Save");

            string lPath = Path.Combine(mDb.Folder, "Rezna lista." + pExtension);
            Assert.True(File.Exists(lPath), lPath);
            string lText = File.ReadAllText(lPath, Encoding.UTF8);
            switch (pExtension)
            {
                case "pdf":
                    Assert.StartsWith("%PDF-1.4", lText);
                    // The PDF page tree's /Count must equal the viewer's page count.
                    Assert.Contains("/Count " + Pages + " ", lText);
                    Assert.Contains("(REZNA LISTA 105/2024) Tj", lText);
                    Assert.Contains("(Kupac: Gra\\235evinar d.o.o., Savska 5, 10000 Zagreb) Tj", lText); // đ on its added code
                    Assert.EndsWith("%%EOF\n", lText);
                    break;
                case "rtf":
                    Assert.StartsWith("{\\rtf1", lText);
                    // Page breaks sit between pages, so a document of n pages has n - 1 of them.
                    // The same holds for the Excel row breaks and the text form feeds below.
                    Assert.Equal(Pages - 1, Regex.Matches(lText, @"\\pagebb").Count);
                    Assert.Contains("Gra\\u273\\'3fevinar", lText);
                    break;
                case "xlsx":
                    using (ZipArchive lZip = new ZipArchive(File.OpenRead(lPath)))
                    using (StreamReader lSheet = new StreamReader(lZip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                    {
                        string lXml = lSheet.ReadToEnd();
                        Assert.Contains(">REZNA LISTA 105/2024<", lXml);
                        Assert.Equal(Pages - 1, Regex.Matches(lXml, "<brk ").Count);
                    }

                    break;
                case "html":
                    Assert.Contains("REZNA LISTA 105/2024", lText);
                    // The HTML export has one element of class "page" per page, so this checks n,
                    // not n - 1.
                    Assert.Equal(Pages, Regex.Matches(lText, "class=\"page\"").Count);
                    break;
                case "txt":
                    Assert.Contains("Kupac: Građevinar d.o.o., Savska 5, 10000 Zagreb", lText);
                    Assert.Equal(Pages - 1, lText.Count(c => c == '\f'));
                    break;
            }
        }

        [Fact]
        public void ExportMenu_CancelWritesNothing()
        {
            ExportThroughMenu("mnuItemPdf", "Cancel");

            // Cancelling the dialog must leave no file with the export name in the folder.
            Assert.Empty(Directory.GetFiles(mDb.Folder, "Rezna lista*"));
        }

        public void Dispose()
        {
            mForm.Close();
            mForm.Dispose();
            mDb.Dispose();
        }

        #region Helpers

        /// <summary>
        /// Looks for a private instance field first, then a private instance property. For a name
        /// matching neither, GetProperty returns null and the call throws NullReferenceException; a
        /// member of another type throws InvalidCastException.
        /// </summary>
        private T Member<T>(string pName)
        {
            const BindingFlags lFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo lField = typeof(MainForm).GetField(pName, lFlags);
            return (T)(lField != null ? lField.GetValue(mForm) : typeof(MainForm).GetProperty(pName, lFlags).GetValue(mForm));
        }

        private void Click(string pButton)
        {
            // DoEvents after the click lets any messages the handler posted run before the caller
            // asserts.
            Member<Button>(pButton).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types the text into the box and presses Enter (the box's KeyDown handler).</summary>
        private void TypeAndEnter(string pBox, string pText, string pKeyDownHandler)
        {
            Control lBox = Member<Control>(pBox);
            lBox.Text = pText;
            // Calls the box's private KeyDown handler directly with Enter, rather than sending a
            // key message. That is why the handler's name is passed in for each box.
            typeof(MainForm).GetMethod(pKeyDownHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mForm, new object[] { lBox, new KeyEventArgs(Keys.Return) });
            Application.DoEvents();
        }

        /// <summary>Clicks the export menu's item and, in the save dialog it opens, the button (Save or Cancel).</summary>
        private void ExportThroughMenu(string pItem, string pDialogButton)
        {
            // Sets a 20-second deadline so that a dialog without the wanted button cannot hang the
            // test.
            DateTime lGiveUp = DateTime.Now.AddSeconds(20);
            // A Windows Forms timer ticks in whichever message loop is running, including a modal
            // dialog's. This lets it press the dialog's button while the menu item's click has not
            // yet returned.
            using (Timer lTimer = new Timer { Interval = 200 })
            {
                lTimer.Tick += (sender, e) =>
                {
                    // The open forms are copied with ToList because clicking or closing a dialog
                    // changes Application.OpenForms during the loop.
                    foreach (Form lDialog in Application.OpenForms.Cast<Form>().Where(f => f != mForm).ToList())
                    {
                        // Stops the timer before clicking so the handler does not act again on the
                        // closing dialog.
                        Button lButton = FindButton(lDialog, pDialogButton);
                        if (lButton != null)
                        {
                            lTimer.Stop();
                            lButton.PerformClick();
                            return;
                        }

                        // Past the deadline, any other open form lacking the wanted button is
                        // closed; the timer keeps running until the using block ends.
                        if (DateTime.Now > lGiveUp)
                        {
                            lDialog.Close();
                        }
                    }
                };
                lTimer.Start();

                // The item is found by its Name key in the menu's Items collection.
                ContextMenuStrip lMenu = Member<ContextMenuStrip>("ExportMenu");
                ((ToolStripMenuItem)lMenu.Items[pItem]).PerformClick();
                // Leaving the using block disposes the timer, which stops any ticks still pending.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Searches the control tree depth first and returns the first visible button whose text,
        /// without the '&amp;' mnemonic marks, equals pText; returns null if there is none.
        /// </summary>
        private static Button FindButton(Control pParent, string pText)
        {
            foreach (Control lControl in pParent.Controls)
            {
                Button lButton = lControl as Button;
                if (lButton != null && lButton.Visible && lButton.Text.Replace("&", "") == pText)
                {
                    return lButton;
                }

                lButton = FindButton(lControl, pText);
                if (lButton != null)
                {
                    return lButton;
                }
            }

            return null;
        }

        private string DocumentText()
        {
            // Collects the text of every TextItem on every page of the viewer's current document,
            // one per line, so tests can check what the rendered report shows.
            return string.Join("\n", Viewer.Document.Pages.SelectMany(p => p.Items).OfType<TextItem>().Select(t => t.Text));
        }

        #endregion
    }
}
