/*
 * Lays out a payments subreport: the header holds a caption and column labels, each detail row
 * shows the date, paid and note fields, and the footer holds a grand total of the paid amounts.
 * The constructor builds the controls, stores four display flags, then applies them in Init.
 * PrintWidthChanged later reflows the columns to the given width.
 */
using GrapeCity.ActiveReports;

namespace obdaDor.Reports.Invoice
{
    public class SubRptPaymentRecapitulation : RptMain
    {
        #region DECLARATION

        #region PRIVATE MEMBERS

        /// <summary>
        /// Display flags are set only in the constructor and read by Init and PrintWidthChanged.
        /// </summary>
        private bool IsShowHeaderCaption
        {
            get; set;
        } = true;
        private bool IsShowHeader
        {
            get; set;
        } = true;
        private bool IsShowFooter
        {
            get; set;
        } = true;
        private bool IsShowNote
        {
            get; set;
        } = true;

        #endregion

        #region CONTROLS

        // Report
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblNote;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPaid;

        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeader;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNote;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPaid;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtSum;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSum;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeaderCaption;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDate;

        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// InitializeComponent must run before Init, because Init sets properties on controls that
        /// only exist after it.
        /// </summary>
        public SubRptPaymentRecapitulation(Utils.ReportSettings pSettings
            , bool pIsShowHeaderCaption = true, bool pIsShowHeader = true, bool pIsShowFooter = true, bool pIsShowNote = true)
            : base(pSettings)
        {
            InitializeComponent();

            IsShowHeaderCaption = pIsShowHeaderCaption;
            IsShowHeader = pIsShowHeader;
            IsShowFooter = pIsShowFooter;
            IsShowNote = pIsShowNote;

            Init();    
        }
        #endregion

        #region INITIALIZATION

        private void Init()
        {
            // Report header
            reportHeader.Visible = IsShowHeaderCaption || IsShowHeader;

            // Report footer
            reportFooter.Visible = IsShowFooter;

            lblHeaderCaption.Visible = IsShowHeaderCaption;
            // The note label needs both flags, so hiding the header also hides the note label.
            lblNote.Visible = IsShowHeader && IsShowNote;
            lblPaid.Visible = IsShowHeader;
            lblDate.Visible = IsShowHeader;
            lineHeader.Visible = IsShowHeader;
            // With the column labels hidden but the caption shown, the caption moves down by 0.5
            // inch.
            lblHeaderCaption.Top = !IsShowHeader && IsShowHeaderCaption ? 0.5f : 0;

            txtDate.OutputFormat = "dd.MM.yyyy.";
            txtPaid.OutputFormat = "#,##0.00";
            txtSum.OutputFormat = "#,##0.00";
        }

        #endregion

        #region CALLBACK METHODS

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;

            //Labels-width
            lblHeaderCaption.Width = PrintWidth;
            lblDate.Width = Utils.Utils.MmToInches(18);
            // Without a note column, the paid column takes all the width the date column leaves.
            lblPaid.Width = IsShowNote ? Utils.Utils.MmToInches(18) : PrintWidth - lblDate.Width;
            lblNote.Width = IsShowNote ? PrintWidth - lblPaid.Width - lblDate.Width : 0;

            //Labels-left
            lblDate.Left = 0;
            // Date is now the first column and paid the second, whatever the starting positions
            // were.
            lblPaid.Left = lblDate.Left + lblDate.Width;
            // The note column starts 1 mm after the paid column.
            lblNote.Left = lblPaid.Left + lblPaid.Width + Utils.Utils.MmToInches(1);
            lblSum.Left = 0;

            //Textboxs-left
            txtPaid.Left = lblPaid.Left;
            txtDate.Left = lblDate.Left;
            txtNote.Left = lblNote.Left;
            txtSum.Left = 0;

            //Textboxs-width
            txtDate.Width = lblDate.Width;
            txtPaid.Width = lblPaid.Width;
            txtNote.Width = lblNote.Width;
            // For example, a width of 3.15 in gives date and paid columns of about 0.709 in each,
            // a note width of about 1.733 in, and a total width of about 1.417 in. Without notes,
            // the total spans the full width.
            txtSum.Width = PrintWidth - txtNote.Width;
            // The sum label and total start at the same left edge. The label is left-aligned and
            // the total right-aligned, so the two texts sit at opposite ends.
            lblSum.Width = txtSum.Width;

            // Textboxs-visibility
            txtNote.Visible = IsShowNote;

            //Lines
            lineHeader.X2 = PrintWidth;
            lineFooter.X2 = PrintWidth;
        }

        /// <summary>
        /// Hides the footer with zero height and makes each detail row 0.1 cm high.
        /// </summary>
        public override void SetSectionDefaults()
        {
            reportFooter.Visible = false;
            reportFooter.Height = 0;

            detail.Visible = true;
            detail.Height = Utils.Utils.CmToInches(0.1f);
        }

        #endregion

        #region CONTROL METHODS

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code




        /// <summary>
        /// txtSum is a grand total over all records of the same field that txtPaid shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptPaymentRecapitulation));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtNote = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPaid = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.lblNote = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPaid = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lineHeader = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblHeaderCaption = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.txtSum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineFooter = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblSum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtNote,
            this.txtPaid,
            this.txtDate});
            this.detail.Height = 0.1968504F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtNote
            // 
            this.txtNote.DataField = "Napomena";
            this.txtNote.DistinctField = "";
            this.txtNote.Height = 0.1968504F;
            this.txtNote.Left = 1.906F;
            this.txtNote.Name = "txtNote";
            this.txtNote.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: left;" +
    " vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtNote.SummaryGroup = "";
            this.txtNote.Text = null;
            this.txtNote.Top = 0F;
            this.txtNote.Width = 1.567F;
            // 
            // txtPaid
            // 
            this.txtPaid.DataField = "Iznos";
            this.txtPaid.DistinctField = "";
            this.txtPaid.Height = 0.1968504F;
            this.txtPaid.Left = 0F;
            this.txtPaid.MultiLine = false;
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtPaid.SummaryGroup = "";
            this.txtPaid.Text = null;
            this.txtPaid.Top = 0F;
            this.txtPaid.Width = 1.187F;
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblNote,
            this.lblPaid,
            this.lineHeader,
            this.lblHeaderCaption,
            this.lblDate});
            this.reportHeader.Height = 0.4234744F;
            this.reportHeader.Name = "reportHeader";
            // 
            // lblNote
            // 
            this.lblNote.DataField = "";
            this.lblNote.Height = 0.1653543F;
            this.lblNote.HyperLink = null;
            this.lblNote.Left = 1.906F;
            this.lblNote.MultiLine = false;
            this.lblNote.Name = "lblNote";
            this.lblNote.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
    "; text-align: left; ddo-char-set: 238";
            this.lblNote.Text = "{lblNote::Napomena}";
            this.lblNote.Top = 0.208F;
            this.lblNote.Width = 1.567F;
            // 
            // lblPaid
            // 
            this.lblPaid.DataField = "";
            this.lblPaid.Height = 0.1653543F;
            this.lblPaid.HyperLink = null;
            this.lblPaid.Left = 0F;
            this.lblPaid.MultiLine = false;
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
    "; text-align: right; ddo-char-set: 238";
            this.lblPaid.Text = "{lblPaid::Plaćeno}";
            this.lblPaid.Top = 0.2077165F;
            this.lblPaid.Width = 1.187F;
            // 
            // lineHeader
            // 
            this.lineHeader.Height = 0F;
            this.lineHeader.Left = 0F;
            this.lineHeader.LineColor = System.Drawing.Color.DimGray;
            this.lineHeader.LineWeight = 0.5F;
            this.lineHeader.Name = "lineHeader";
            this.lineHeader.Top = 0.3927559F;
            this.lineHeader.Width = 3.149606F;
            this.lineHeader.X1 = 0F;
            this.lineHeader.X2 = 3.149606F;
            this.lineHeader.Y1 = 0.3927559F;
            this.lineHeader.Y2 = 0.3927559F;
            // 
            // lblHeaderCaption
            // 
            this.lblHeaderCaption.DataField = "";
            this.lblHeaderCaption.Height = 0.185F;
            this.lblHeaderCaption.HyperLink = null;
            this.lblHeaderCaption.Left = 0F;
            this.lblHeaderCaption.MultiLine = false;
            this.lblHeaderCaption.Name = "lblHeaderCaption";
            this.lblHeaderCaption.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 11.25pt; font-weight" +
    ": bold; text-align: left; ddo-char-set: 238";
            this.lblHeaderCaption.Text = "{lblHeaderCaption::Plaćanja}";
            this.lblHeaderCaption.Top = 0F;
            this.lblHeaderCaption.Width = 3.149606F;
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtSum,
            this.lineFooter,
            this.lblSum});
            this.reportFooter.Height = 0.2708333F;
            this.reportFooter.Name = "reportFooter";
            // 
            // txtSum
            // 
            this.txtSum.DataField = "Iznos";
            this.txtSum.DistinctField = "";
            this.txtSum.Height = 0.1968504F;
            this.txtSum.Left = 1.906F;
            this.txtSum.MultiLine = false;
            this.txtSum.Name = "txtSum";
            this.txtSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: right" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtSum.SummaryGroup = "";
            this.txtSum.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtSum.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtSum.Text = null;
            this.txtSum.Top = 0.03937008F;
            this.txtSum.Width = 1.567F;
            // 
            // lineFooter
            // 
            this.lineFooter.Height = 0F;
            this.lineFooter.Left = 0F;
            this.lineFooter.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.lineFooter.LineWeight = 0.5F;
            this.lineFooter.Name = "lineFooter";
            this.lineFooter.Top = 0.01574803F;
            this.lineFooter.Width = 3.149606F;
            this.lineFooter.X1 = 0F;
            this.lineFooter.X2 = 3.149606F;
            this.lineFooter.Y1 = 0.01574803F;
            this.lineFooter.Y2 = 0.01574803F;
            // 
            // lblSum
            // 
            this.lblSum.DataField = "";
            this.lblSum.Height = 0.1653543F;
            this.lblSum.HyperLink = null;
            this.lblSum.Left = 0F;
            this.lblSum.MultiLine = false;
            this.lblSum.Name = "lblSum";
            this.lblSum.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
    "; text-align: left; ddo-char-set: 238";
            this.lblSum.Text = "{lblSum::UKUPNO:}";
            this.lblSum.Top = 0.03937008F;
            this.lblSum.Width = 1.906F;
            // 
            // lblDate
            // 
            this.lblDate.DataField = "";
            this.lblDate.Height = 0.1653543F;
            this.lblDate.HyperLink = null;
            this.lblDate.Left = 1.187F;
            this.lblDate.MultiLine = false;
            this.lblDate.Name = "lblDate";
            this.lblDate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: bold" +
    "; text-align: left; ddo-char-set: 238";
            this.lblDate.Text = "{lblDate::Datum}";
            this.lblDate.Top = 0.208F;
            this.lblDate.Width = 0.7190001F;
            // 
            // txtDate
            // 
            this.txtDate.DataField = "DatumPlacanja";
            this.txtDate.DistinctField = "";
            this.txtDate.Height = 0.1968504F;
            this.txtDate.Left = 1.187F;
            this.txtDate.MultiLine = false;
            this.txtDate.Name = "txtDate";
            this.txtDate.Style = "color: Black; font-family: Microsoft Sans Serif; font-size: 9pt; text-align: left" +
    "; vertical-align: top; ddo-char-set: 238; ddo-shrink-to-fit: none";
            this.txtDate.SummaryGroup = "";
            this.txtDate.Text = null;
            this.txtDate.Top = 0F;
            this.txtDate.Width = 0.7190001F;
            // 
            // SubRptPaymentRecapitulation
            // 
            this.PageSettings.PaperHeight = 11F;
            this.MasterReport = false;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.15F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
                        "e: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();

        }
        



        #endregion

        #endregion
    }
}
