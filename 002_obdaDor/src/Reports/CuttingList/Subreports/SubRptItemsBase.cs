/*
 * Base for the tabular subreports. A header section holds an optional title, the column captions
 * and a rule under them, and a detail section holds one text box per column bound to a data field.
 * Subclass constructors call AddColumn once per column. PrintWidthChanged splits the print width
 * among the columns in proportion to their weights. FontChanged recomputes the row height and then
 * has SetSectionDefaults rebuild the section heights and the rule position from it. During
 * FetchData the Kolicina field, where it exists, is multiplied by ItemQuantity.
 */
using System.Collections.Generic;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    /// <summary>
    /// Zajednička osnova podreporta rezne liste (izvorni dizajni nisu sačuvani, stupci su napisani prema nazivima i pozivateljima):
    /// naslov bloka (ako ga ima) i nazivi stupaca u zaglavlju, zatim jedan redak po retku izvora podataka (DataSource&lt;Tip&gt; filtriran po poziciji).
    /// Kolicina se množi s količinom pozicije (Quantity) gdje je podreport ima.
    /// </summary>
    public class SubRptItemsBase : RptMain
    {
        private ReportHeader reportHeader;
        private Detail detail;
        private Label lblTitle;
        private Line lineHeader;

        /// <summary>
        /// Captions, Values and ColumnWeights are parallel lists: index i in each is the same
        /// column, and AddColumn is what keeps them in step.
        /// </summary>
        private List<Label> Captions { get; set; } = new List<Label>();
        private List<TextBox> Values { get; set; } = new List<TextBox>();
        private List<float> ColumnWeights { get; set; } = new List<float>();
        /// <summary>
        /// Row height in inches; it starts at 0.16 and is recomputed by FontChanged.
        /// </summary>
        private float RowHeight { get; set; } = 0.16f;
        /// <summary>
        /// Set once from the constructor's title and used whenever the title row's height is worked
        /// out.
        /// </summary>
        private bool HasTitle { get; set; }

        /// <summary>
        /// Množitelj stupca Kolicina (količina pozicije).
        /// </summary>
        protected int ItemQuantity { get; set; } = 1;

        /// <summary>
        /// InitializeComponent has to run before any AddColumn call, because AddColumn reads
        /// lblTitle and adds controls to the sections it creates.
        /// </summary>
        protected SubRptItemsBase(ReportSettings pSettings, string pTitle) : base(pSettings)
        {
            InitializeComponent(pTitle);
            FetchData += RptFetchData;
        }

        /// <summary>
        /// Dodaje stupac: naziv (prijevod {lbl&lt;DataField&gt;::pCaption}), polje, relativna širina, poravnanje, format.
        /// </summary>
        protected void AddColumn(string pDataField, string pCaption, float pWeight, TextAlignment pAlignment = TextAlignment.Left, string pOutputFormat = null)
        {
            Label lCaption = new Label();
            lCaption.Name = "lbl" + pDataField;
            lCaption.Text = "{lbl" + pDataField + "::" + pCaption + "}";
            lCaption.Font = new Font(AppSettings.FontName, 8, FontStyle.Bold);
            lCaption.Alignment = pAlignment;
            // Captions sit directly under the title row, or at the very top when the title is zero
            // high.
            lCaption.Top = lblTitle.Height;
            lCaption.Height = RowHeight;

            TextBox lValue = new TextBox();
            lValue.Name = "txt" + pDataField;
            lValue.DataField = pDataField;
            lValue.Font = new Font(AppSettings.FontName, 8, FontStyle.Regular);
            lValue.Alignment = pAlignment;
            lValue.CanGrow = true;
            lValue.MultiLine = true;
            lValue.Height = RowHeight;
            if (pOutputFormat != null) lValue.OutputFormat = pOutputFormat;

            Captions.Add(lCaption);
            Values.Add(lValue);
            ColumnWeights.Add(pWeight);
            reportHeader.Controls.Add(lCaption);
            detail.Controls.Add(lValue);
            // Every column is laid out again, because adding one weight changes the share of all
            // the others.
            PrintWidthChanged(PrintWidth);
        }

        private void RptFetchData(object sender, SectionReport.FetchEventArgs eArgs)
        {
            // Only rows that have a Kolicina field are changed, and only for a quantity other than
            // 1: with ItemQuantity 4, a Kolicina of 2.5 prints as 10.
            if (ItemQuantity != 1 && Fields.Contains("Kolicina"))
            {
                Fields["Kolicina"].Value = Utils.Utils.ToDbl(Fields["Kolicina"].Value, 0) * ItemQuantity;
            }
        }

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;
            lblTitle.Width = pPrintWidth;
            lineHeader.X2 = pPrintWidth;
            lineHeader.Width = pPrintWidth;

            // Example with the weights 2, 5, 1 and 1.1 (sum 9.1) at 3.5 inches: the second column
            // gets 3.5 × 5 / 9.1 ≈ 1.92. Each Left is the running sum of the widths before it, so
            // the columns touch. With no columns the loop never runs, so the zero sum is never
            // divided by.
            float lSum = 0;
            foreach (float lWeight in ColumnWeights) lSum += lWeight;
            float lLeft = 0;
            for (int i = 0; i < Values.Count; i++)
            {
                float lWidth = pPrintWidth * ColumnWeights[i] / lSum;
                Captions[i].Left = lLeft;
                Captions[i].Width = lWidth;
                Values[i].Left = lLeft;
                Values[i].Width = lWidth;
                lLeft += lWidth;
            }
        }

        public override void FontChanged(Font pFont)
        {
            // Points are converted to inches and given 1.5 line spacing: an 8 pt font gives 8 / 72
            // × 1.5 ≈ 0.167 inches.
            RowHeight = pFont.SizeInPoints / 72f * 1.5f;
            lblTitle.Font = new Font(pFont, FontStyle.Bold);
            // Without a title this row stays zero high, so the captions move up to the top.
            lblTitle.Height = HasTitle ? RowHeight : 0f;
            foreach (Label lCaption in Captions)
            {
                lCaption.Font = new Font(pFont, FontStyle.Bold);
                lCaption.Top = lblTitle.Height;
                lCaption.Height = RowHeight;
            }
            foreach (TextBox lValue in Values)
            {
                lValue.Font = pFont;
                lValue.Height = RowHeight;
            }
            // Runs last, so the section heights and the rule use the new RowHeight.
            SetSectionDefaults();
        }

        /// <summary>
        /// Vraća sekcije nakon HideReport (podreport se koristi za svaku poziciju).
        /// </summary>
        public override void SetSectionDefaults()
        {
            // The rule sits right under the caption row.
            lineHeader.Y1 = lblTitle.Height + RowHeight;
            lineHeader.Y2 = lineHeader.Y1;
            lineHeader.Top = lineHeader.Y1;
            reportHeader.Visible = true;
            // The header covers the title, the caption row and a 0.02-inch gap for the rule: with
            // a title and 0.16-inch rows, that is 0.34.
            reportHeader.Height = lblTitle.Height + RowHeight + 0.02f;
            detail.Visible = true;
            detail.Height = RowHeight;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header (title and rule) and the detail section, with zero margins and a
        /// 3.5-inch print width. It ends with SetSectionDefaults, so the sections already have
        /// heights before the first column is added.
        /// </summary>
        private void InitializeComponent(string pTitle)
        {
            reportHeader = new ReportHeader();
            detail = new Detail();
            lblTitle = new Label();
            lineHeader = new Line();
            ((System.ComponentModel.ISupportInitialize)lblTitle).BeginInit();

            reportHeader.Name = "reportHeader";
            reportHeader.Controls.AddRange(new ARControl[] { lblTitle, lineHeader });
            detail.Name = "detail";
            detail.CanShrink = true;

            lblTitle.Name = "lblTitle";
            lblTitle.Text = "{lblTitle::" + pTitle + "}";
            lblTitle.Font = new Font(AppSettings.FontName, 8, FontStyle.Bold);
            lblTitle.Left = 0f;
            lblTitle.Top = 0f;
            HasTitle = !Utils.Utils.IsEmpty(pTitle);
            lblTitle.Height = HasTitle ? RowHeight : 0f;
            lblTitle.Visible = HasTitle;

            lineHeader.Name = "lineHeader";
            lineHeader.Left = 0f;
            lineHeader.Height = 0f;
            lineHeader.LineWeight = 1f;
            lineHeader.X1 = 0f;

            MasterReport = false;
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0f;
            PageSettings.Margins.Left = 0f;
            PageSettings.Margins.Right = 0f;
            PageSettings.Margins.Top = 0f;
            PageSettings.Orientation = PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291f;
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716f;
            PrintWidth = 3.5f;
            Sections.Add(reportHeader);
            Sections.Add(detail);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 8pt; color: Black", "Normal"));
            ((System.ComponentModel.ISupportInitialize)lblTitle).EndInit();
            SetSectionDefaults();
        }
    }
}
