using System.Windows.Forms;
using obdaDor.Utils;

namespace obdaDor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rptViewer = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnToggleSidebar = new System.Windows.Forms.Button();
            this.pnlBorder8 = new System.Windows.Forms.Panel();
            this.btnSnapshotMode = new System.Windows.Forms.Button();
            this.btnSelectionMode = new System.Windows.Forms.Button();
            this.btnPanMode = new System.Windows.Forms.Button();
            this.pnlBorder7 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlBorder6 = new System.Windows.Forms.Panel();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.pnlCurrentPage = new System.Windows.Forms.Panel();
            this.txtCurrentPage = new obdaDor.Utils.TextBoxEx();
            this.pnlSpace3 = new System.Windows.Forms.Panel();
            this.btnPreviousPage = new System.Windows.Forms.Button();
            this.btnFirstPage = new System.Windows.Forms.Button();
            this.pnlBorder5 = new System.Windows.Forms.Panel();
            this.btnMultipageView = new System.Windows.Forms.Button();
            this.btnContinuousView = new System.Windows.Forms.Button();
            this.btnSinglePageView = new System.Windows.Forms.Button();
            this.pnlBorder4 = new System.Windows.Forms.Panel();
            this.btnFitPage = new System.Windows.Forms.Button();
            this.btnFitWidth = new System.Windows.Forms.Button();
            this.pnlBorder3 = new System.Windows.Forms.Panel();
            this.pnlZoom = new System.Windows.Forms.Panel();
            this.cmbZoom = new System.Windows.Forms.ComboBox();
            this.pnlSpace2 = new System.Windows.Forms.Panel();
            this.pnlSpace = new System.Windows.Forms.Panel();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.pnlBorder2 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintDirect = new System.Windows.Forms.Button();
            this.pnlBorder1 = new System.Windows.Forms.Panel();
            this.pnlToolbarBottomSpace = new System.Windows.Forms.Panel();
            this.pnlToolbar.SuspendLayout();
            this.pnlCurrentPage.SuspendLayout();
            this.pnlZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // rptViewer
            // 
            this.rptViewer.CurrentPage = 0;
            this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptViewer.Location = new System.Drawing.Point(0, 33);
            this.rptViewer.Name = "rptViewer";
            this.rptViewer.PreviewPages = 0;
            this.rptViewer.Sidebar.ParametersPanel.ContextMenu = null;
            this.rptViewer.Sidebar.ParametersPanel.Text = "Parameters";
            this.rptViewer.Sidebar.ParametersPanel.Width = 200;
            this.rptViewer.Sidebar.SearchPanel.ContextMenu = null;
            this.rptViewer.Sidebar.SearchPanel.Text = "Search results";
            this.rptViewer.Sidebar.SearchPanel.Width = 200;
            this.rptViewer.Sidebar.ThumbnailsPanel.ContextMenu = null;
            this.rptViewer.Sidebar.ThumbnailsPanel.Text = "Page thumbnails";
            this.rptViewer.Sidebar.ThumbnailsPanel.Width = 200;
            this.rptViewer.Sidebar.ThumbnailsPanel.Zoom = 0.1D;
            this.rptViewer.Sidebar.TocPanel.ContextMenu = null;
            this.rptViewer.Sidebar.TocPanel.Expanded = true;
            this.rptViewer.Sidebar.TocPanel.Text = "Document map";
            this.rptViewer.Sidebar.TocPanel.Width = 200;
            this.rptViewer.Sidebar.Width = 200;
            this.rptViewer.Size = new System.Drawing.Size(1022, 655);
            this.rptViewer.TabIndex = 0;
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnExport);
            this.pnlToolbar.Controls.Add(this.btnToggleSidebar);
            this.pnlToolbar.Controls.Add(this.pnlBorder8);
            this.pnlToolbar.Controls.Add(this.btnSnapshotMode);
            this.pnlToolbar.Controls.Add(this.btnSelectionMode);
            this.pnlToolbar.Controls.Add(this.btnPanMode);
            this.pnlToolbar.Controls.Add(this.pnlBorder7);
            this.pnlToolbar.Controls.Add(this.btnRefresh);
            this.pnlToolbar.Controls.Add(this.pnlBorder6);
            this.pnlToolbar.Controls.Add(this.btnLastPage);
            this.pnlToolbar.Controls.Add(this.btnNextPage);
            this.pnlToolbar.Controls.Add(this.pnlCurrentPage);
            this.pnlToolbar.Controls.Add(this.btnPreviousPage);
            this.pnlToolbar.Controls.Add(this.btnFirstPage);
            this.pnlToolbar.Controls.Add(this.pnlBorder5);
            this.pnlToolbar.Controls.Add(this.btnMultipageView);
            this.pnlToolbar.Controls.Add(this.btnContinuousView);
            this.pnlToolbar.Controls.Add(this.btnSinglePageView);
            this.pnlToolbar.Controls.Add(this.pnlBorder4);
            this.pnlToolbar.Controls.Add(this.btnFitPage);
            this.pnlToolbar.Controls.Add(this.btnFitWidth);
            this.pnlToolbar.Controls.Add(this.pnlBorder3);
            this.pnlToolbar.Controls.Add(this.pnlZoom);
            this.pnlToolbar.Controls.Add(this.btnZoomIn);
            this.pnlToolbar.Controls.Add(this.btnZoomOut);
            this.pnlToolbar.Controls.Add(this.pnlBorder2);
            this.pnlToolbar.Controls.Add(this.btnPrint);
            this.pnlToolbar.Controls.Add(this.btnPrintDirect);
            this.pnlToolbar.Controls.Add(this.pnlBorder1);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(1022, 32);
            this.pnlToolbar.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(829, 0);
            this.btnExport.Margin = new System.Windows.Forms.Padding(0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(32, 32);
            this.btnExport.TabIndex = 25;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // btnToggleSidebar
            // 
            this.btnToggleSidebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnToggleSidebar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnToggleSidebar.FlatAppearance.BorderSize = 0;
            this.btnToggleSidebar.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnToggleSidebar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToggleSidebar.Location = new System.Drawing.Point(797, 0);
            this.btnToggleSidebar.Margin = new System.Windows.Forms.Padding(0);
            this.btnToggleSidebar.Name = "btnToggleSidebar";
            this.btnToggleSidebar.Size = new System.Drawing.Size(32, 32);
            this.btnToggleSidebar.TabIndex = 18;
            this.btnToggleSidebar.UseVisualStyleBackColor = false;
            this.btnToggleSidebar.Click += new System.EventHandler(this.BtnToggleSidebarClick);
            // 
            // pnlBorder8
            // 
            this.pnlBorder8.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder8.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder8.Location = new System.Drawing.Point(796, 0);
            this.pnlBorder8.Name = "pnlBorder8";
            this.pnlBorder8.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder8.TabIndex = 24;
            // 
            // btnSnapshotMode
            // 
            this.btnSnapshotMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSnapshotMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSnapshotMode.FlatAppearance.BorderSize = 0;
            this.btnSnapshotMode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSnapshotMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSnapshotMode.Location = new System.Drawing.Point(764, 0);
            this.btnSnapshotMode.Margin = new System.Windows.Forms.Padding(0);
            this.btnSnapshotMode.Name = "btnSnapshotMode";
            this.btnSnapshotMode.Size = new System.Drawing.Size(32, 32);
            this.btnSnapshotMode.TabIndex = 17;
            this.btnSnapshotMode.UseVisualStyleBackColor = false;
            this.btnSnapshotMode.Click += new System.EventHandler(this.BtnSnapshotModeClick);
            // 
            // btnSelectionMode
            // 
            this.btnSelectionMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectionMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelectionMode.FlatAppearance.BorderSize = 0;
            this.btnSelectionMode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectionMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectionMode.Location = new System.Drawing.Point(732, 0);
            this.btnSelectionMode.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectionMode.Name = "btnSelectionMode";
            this.btnSelectionMode.Size = new System.Drawing.Size(32, 32);
            this.btnSelectionMode.TabIndex = 16;
            this.btnSelectionMode.UseVisualStyleBackColor = false;
            this.btnSelectionMode.Click += new System.EventHandler(this.BtnSelectionModeClick);
            // 
            // btnPanMode
            // 
            this.btnPanMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPanMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPanMode.FlatAppearance.BorderSize = 0;
            this.btnPanMode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPanMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanMode.Location = new System.Drawing.Point(700, 0);
            this.btnPanMode.Margin = new System.Windows.Forms.Padding(0);
            this.btnPanMode.Name = "btnPanMode";
            this.btnPanMode.Size = new System.Drawing.Size(32, 32);
            this.btnPanMode.TabIndex = 15;
            this.btnPanMode.UseVisualStyleBackColor = false;
            this.btnPanMode.Click += new System.EventHandler(this.BtnPanMode);
            // 
            // pnlBorder7
            // 
            this.pnlBorder7.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder7.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder7.Location = new System.Drawing.Point(699, 0);
            this.pnlBorder7.Name = "pnlBorder7";
            this.pnlBorder7.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder7.TabIndex = 24;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(667, 0);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(32, 32);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // pnlBorder6
            // 
            this.pnlBorder6.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder6.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder6.Location = new System.Drawing.Point(666, 0);
            this.pnlBorder6.Name = "pnlBorder6";
            this.pnlBorder6.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder6.TabIndex = 24;
            // 
            // btnLastPage
            // 
            this.btnLastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLastPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLastPage.FlatAppearance.BorderSize = 0;
            this.btnLastPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastPage.Location = new System.Drawing.Point(634, 0);
            this.btnLastPage.Margin = new System.Windows.Forms.Padding(0);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(32, 32);
            this.btnLastPage.TabIndex = 13;
            this.btnLastPage.UseVisualStyleBackColor = false;
            this.btnLastPage.Click += new System.EventHandler(this.BtnLastPageClick);
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNextPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNextPage.FlatAppearance.BorderSize = 0;
            this.btnNextPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextPage.Location = new System.Drawing.Point(602, 0);
            this.btnNextPage.Margin = new System.Windows.Forms.Padding(0);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(32, 32);
            this.btnNextPage.TabIndex = 12;
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.BtnNextPageClick);
            // 
            // pnlCurrentPage
            // 
            this.pnlCurrentPage.Controls.Add(this.txtCurrentPage);
            this.pnlCurrentPage.Controls.Add(this.pnlSpace3);
            this.pnlCurrentPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCurrentPage.Location = new System.Drawing.Point(512, 0);
            this.pnlCurrentPage.Name = "pnlCurrentPage";
            this.pnlCurrentPage.Size = new System.Drawing.Size(90, 32);
            this.pnlCurrentPage.TabIndex = 27;
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCurrentPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.txtCurrentPage.Location = new System.Drawing.Point(0, 6);
            this.txtCurrentPage.Margin = new System.Windows.Forms.Padding(5);
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(90, 18);
            this.txtCurrentPage.TabIndex = 26;
            this.txtCurrentPage.Text = "0/0";
            this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCurrentPageKeyDown);
            // 
            // pnlSpace3
            // 
            this.pnlSpace3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpace3.Location = new System.Drawing.Point(0, 0);
            this.pnlSpace3.Name = "pnlSpace3";
            this.pnlSpace3.Size = new System.Drawing.Size(90, 6);
            this.pnlSpace3.TabIndex = 27;
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPreviousPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPreviousPage.FlatAppearance.BorderSize = 0;
            this.btnPreviousPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousPage.Location = new System.Drawing.Point(480, 0);
            this.btnPreviousPage.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.Size = new System.Drawing.Size(32, 32);
            this.btnPreviousPage.TabIndex = 11;
            this.btnPreviousPage.UseVisualStyleBackColor = false;
            this.btnPreviousPage.Click += new System.EventHandler(this.BtnPreviousPageClick);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFirstPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirstPage.FlatAppearance.BorderSize = 0;
            this.btnFirstPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirstPage.Location = new System.Drawing.Point(448, 0);
            this.btnFirstPage.Margin = new System.Windows.Forms.Padding(0);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(32, 32);
            this.btnFirstPage.TabIndex = 10;
            this.btnFirstPage.UseVisualStyleBackColor = false;
            this.btnFirstPage.Click += new System.EventHandler(this.BtnFirstPageClick);
            // 
            // pnlBorder5
            // 
            this.pnlBorder5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder5.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder5.Location = new System.Drawing.Point(447, 0);
            this.pnlBorder5.Name = "pnlBorder5";
            this.pnlBorder5.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder5.TabIndex = 24;
            // 
            // btnMultipageView
            // 
            this.btnMultipageView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMultipageView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMultipageView.FlatAppearance.BorderSize = 0;
            this.btnMultipageView.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMultipageView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMultipageView.Location = new System.Drawing.Point(415, 0);
            this.btnMultipageView.Margin = new System.Windows.Forms.Padding(0);
            this.btnMultipageView.Name = "btnMultipageView";
            this.btnMultipageView.Size = new System.Drawing.Size(32, 32);
            this.btnMultipageView.TabIndex = 9;
            this.btnMultipageView.UseVisualStyleBackColor = false;
            this.btnMultipageView.Click += new System.EventHandler(this.BtnMultipageViewClick);
            // 
            // btnContinuousView
            // 
            this.btnContinuousView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnContinuousView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnContinuousView.FlatAppearance.BorderSize = 0;
            this.btnContinuousView.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnContinuousView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinuousView.Location = new System.Drawing.Point(383, 0);
            this.btnContinuousView.Margin = new System.Windows.Forms.Padding(0);
            this.btnContinuousView.Name = "btnContinuousView";
            this.btnContinuousView.Size = new System.Drawing.Size(32, 32);
            this.btnContinuousView.TabIndex = 8;
            this.btnContinuousView.UseVisualStyleBackColor = false;
            this.btnContinuousView.Click += new System.EventHandler(this.BtnContinuousViewClick);
            // 
            // btnSinglePageView
            // 
            this.btnSinglePageView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSinglePageView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSinglePageView.FlatAppearance.BorderSize = 0;
            this.btnSinglePageView.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSinglePageView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSinglePageView.Location = new System.Drawing.Point(351, 0);
            this.btnSinglePageView.Margin = new System.Windows.Forms.Padding(0);
            this.btnSinglePageView.Name = "btnSinglePageView";
            this.btnSinglePageView.Size = new System.Drawing.Size(32, 32);
            this.btnSinglePageView.TabIndex = 7;
            this.btnSinglePageView.UseVisualStyleBackColor = false;
            this.btnSinglePageView.Click += new System.EventHandler(this.BtnSinglePageViewClick);
            // 
            // pnlBorder4
            // 
            this.pnlBorder4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder4.Location = new System.Drawing.Point(350, 0);
            this.pnlBorder4.Name = "pnlBorder4";
            this.pnlBorder4.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder4.TabIndex = 24;
            // 
            // btnFitPage
            // 
            this.btnFitPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFitPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFitPage.FlatAppearance.BorderSize = 0;
            this.btnFitPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnFitPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFitPage.Location = new System.Drawing.Point(318, 0);
            this.btnFitPage.Margin = new System.Windows.Forms.Padding(0);
            this.btnFitPage.Name = "btnFitPage";
            this.btnFitPage.Size = new System.Drawing.Size(32, 32);
            this.btnFitPage.TabIndex = 6;
            this.btnFitPage.UseVisualStyleBackColor = false;
            this.btnFitPage.Click += new System.EventHandler(this.BtnFitPageClick);
            // 
            // btnFitWidth
            // 
            this.btnFitWidth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFitWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFitWidth.FlatAppearance.BorderSize = 0;
            this.btnFitWidth.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnFitWidth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFitWidth.Location = new System.Drawing.Point(286, 0);
            this.btnFitWidth.Margin = new System.Windows.Forms.Padding(0);
            this.btnFitWidth.Name = "btnFitWidth";
            this.btnFitWidth.Size = new System.Drawing.Size(32, 32);
            this.btnFitWidth.TabIndex = 5;
            this.btnFitWidth.UseVisualStyleBackColor = false;
            this.btnFitWidth.Click += new System.EventHandler(this.BtnFitWidthClick);
            // 
            // pnlBorder3
            // 
            this.pnlBorder3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder3.Location = new System.Drawing.Point(285, 0);
            this.pnlBorder3.Name = "pnlBorder3";
            this.pnlBorder3.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder3.TabIndex = 23;
            // 
            // pnlZoom
            // 
            this.pnlZoom.Controls.Add(this.cmbZoom);
            this.pnlZoom.Controls.Add(this.pnlSpace2);
            this.pnlZoom.Controls.Add(this.pnlSpace);
            this.pnlZoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlZoom.Location = new System.Drawing.Point(130, 0);
            this.pnlZoom.Name = "pnlZoom";
            this.pnlZoom.Size = new System.Drawing.Size(155, 32);
            this.pnlZoom.TabIndex = 20;
            // 
            // cmbZoom
            // 
            this.cmbZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbZoom.FormattingEnabled = true;
            this.cmbZoom.IntegralHeight = false;
            this.cmbZoom.ItemHeight = 13;
            this.cmbZoom.Location = new System.Drawing.Point(0, 5);
            this.cmbZoom.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.cmbZoom.MaxDropDownItems = 15;
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size(149, 21);
            this.cmbZoom.TabIndex = 4;
            this.cmbZoom.SelectedValueChanged += new System.EventHandler(this.CmbZoomSelectedValueChanged);
            this.cmbZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbZoomKeyDown);
            // 
            // pnlSpace2
            // 
            this.pnlSpace2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSpace2.Location = new System.Drawing.Point(149, 5);
            this.pnlSpace2.Name = "pnlSpace2";
            this.pnlSpace2.Size = new System.Drawing.Size(6, 27);
            this.pnlSpace2.TabIndex = 6;
            // 
            // pnlSpace
            // 
            this.pnlSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpace.Location = new System.Drawing.Point(0, 0);
            this.pnlSpace.Name = "pnlSpace";
            this.pnlSpace.Size = new System.Drawing.Size(155, 5);
            this.pnlSpace.TabIndex = 5;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnZoomIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZoomIn.FlatAppearance.BorderSize = 0;
            this.btnZoomIn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomIn.Location = new System.Drawing.Point(98, 0);
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(32, 32);
            this.btnZoomIn.TabIndex = 3;
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.BtnZoomInClick);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnZoomOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZoomOut.FlatAppearance.BorderSize = 0;
            this.btnZoomOut.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomOut.Location = new System.Drawing.Point(66, 0);
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(32, 32);
            this.btnZoomOut.TabIndex = 1;
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.BtnZoomOutClick);
            // 
            // pnlBorder2
            // 
            this.pnlBorder2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder2.Location = new System.Drawing.Point(65, 0);
            this.pnlBorder2.Name = "pnlBorder2";
            this.pnlBorder2.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder2.TabIndex = 22;
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(33, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // btnPrintDirect
            // 
            this.btnPrintDirect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrintDirect.FlatAppearance.BorderSize = 0;
            this.btnPrintDirect.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPrintDirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintDirect.Location = new System.Drawing.Point(1, 0);
            this.btnPrintDirect.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrintDirect.Name = "btnPrintDirect";
            this.btnPrintDirect.Size = new System.Drawing.Size(32, 32);
            this.btnPrintDirect.TabIndex = 19;
            this.btnPrintDirect.UseVisualStyleBackColor = false;
            this.btnPrintDirect.Click += new System.EventHandler(this.BtnPrintDirectClick);
            // 
            // pnlBorder1
            // 
            this.pnlBorder1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBorder1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder1.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder1.Name = "pnlBorder1";
            this.pnlBorder1.Size = new System.Drawing.Size(1, 32);
            this.pnlBorder1.TabIndex = 21;
            this.pnlBorder1.Visible = false;
            // 
            // pnlToolbarBottomSpace
            // 
            this.pnlToolbarBottomSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbarBottomSpace.Location = new System.Drawing.Point(0, 32);
            this.pnlToolbarBottomSpace.Name = "pnlToolbarBottomSpace";
            this.pnlToolbarBottomSpace.Size = new System.Drawing.Size(1022, 1);
            this.pnlToolbarBottomSpace.TabIndex = 5;
            this.pnlToolbarBottomSpace.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 688);
            this.ControlBox = false;
            this.Controls.Add(this.rptViewer);
            this.Controls.Add(this.pnlToolbarBottomSpace);
            this.Controls.Add(this.pnlToolbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ReportViewer";
            this.pnlToolbar.ResumeLayout(false);
            this.pnlCurrentPage.ResumeLayout(false);
            this.pnlZoom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GrapeCity.ActiveReports.Viewer.Win.Viewer rptViewer;
        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.ComboBox cmbZoom;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPreviousPage;
        private System.Windows.Forms.Button btnFirstPage;
        private System.Windows.Forms.Button btnMultipageView;
        private System.Windows.Forms.Button btnContinuousView;
        private System.Windows.Forms.Button btnSinglePageView;
        private System.Windows.Forms.Button btnFitPage;
        private System.Windows.Forms.Button btnFitWidth;
        private System.Windows.Forms.Button btnSelectionMode;
        private System.Windows.Forms.Button btnPanMode;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSnapshotMode;
        private System.Windows.Forms.Button btnToggleSidebar;
        private System.Windows.Forms.Button btnPrintDirect;
        private Panel pnlZoom;
        private Panel pnlSpace;
        private Panel pnlBorder1;
        private Panel pnlBorder2;
        private Panel pnlBorder8;
        private Panel pnlBorder7;
        private Panel pnlBorder6;
        private Panel pnlBorder5;
        private Panel pnlBorder4;
        private Panel pnlBorder3;
        private Panel pnlToolbarBottomSpace;
        private Panel pnlSpace2;
        private Button btnExport;
        private Panel pnlCurrentPage;
        private TextBoxEx txtCurrentPage;
        private Panel pnlSpace3;
    }
}
