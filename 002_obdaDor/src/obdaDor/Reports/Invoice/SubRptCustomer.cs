/*
 * Builds a customer-address subreport whose layout comes from the "CustomerFormat" setting: ':'
 * separates lines and ',' separates the field names within a line. BeforeSetTranslations reads
 * that setting and registers one calculated field per name. RptReportStart later reads the same
 * CustomerFormat and adds a stacked text box for each field whose value is not empty. It also
 * records LastShapeControl and ShapeBottomPadding, which DetailBeforePrint uses to size a dotted
 * frame around the first line. If CustomerFormat is still empty when the report starts, no text
 * boxes are added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using Point = System.Drawing.Point;
using Image = System.Drawing.Image;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;
using obdaDor.Utils;
using utils = obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
    public class SubRptCustomer : RptMain
    {
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape;

        #region [ Properties ]

        /// <summary>
        /// The last text box placed on the first format line, which marks the frame's bottom edge.
        /// It is null when the format has one line or fewer, or when no field on the first line was
        /// placed; the frame then spans the whole detail.
        /// </summary>
        private ARControl LastShapeControl { get; set; }

        private string CustomerFormat { get; set; } = "";

        private bool ShowFrame { get; set; } = true;

        /// <summary>
        /// Gap below LastShapeControl inside the frame. RptReportStart enlarges it so that the
        /// frame reaches the minimum frame height.
        /// </summary>
        private float ShapeBottomPadding { get; set; } = Utils.Utils.MmToInches(1.5f);

        #endregion

        #region [ Constuctors ]

        public SubRptCustomer(obdaDor.Utils.ReportSettings pSettings) : base(pSettings)
        {
            // InitializeComponent has to run first, because Init subscribes to detail and changes
            // shape, and both are created there.
            InitializeComponent();
            Init();
        }

        #endregion

        #region [ Methods ]

        private void Init()
        {
            ReportStart += RptReportStart;
            detail.BeforePrint += DetailBeforePrint;

            // false is the fallback passed to ToBool, so the frame stays hidden unless the setting
            // turns it on.
            ShowFrame = Utils.Utils.ToBool(Settings.Get("ShowCustomerFrame", SettingType.Variable), false);

            shape.Visible = ShowFrame;
        }

        public override void BeforeSetTranslations()
        {
            CustomerFormat = Utils.Utils.ToStr(Settings.Get("CustomerFormat", SettingType.Variable), "");

            if (!utils.Utils.IsEmpty(CustomerFormat))
            {
                foreach (string items in CustomerFormat.Split(':'))
                {
                    foreach (string item in items.Split(','))
                    {
                        // Example: for item "Street" this registers fldStreet, which holds the
                        // braced token, then a space only when that token is non-empty, then the
                        // Street value. A name repeated in the format is registered only once.
                        AddCalculatedField("fld" + item, "={lbl" + item + "::" + item + ":} + ({lbl" + item + "::" + item + ":} = \"\" ? \"\" : \" \") + " + item);
                    }
                }
            }
        }

        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;

            // The detail's controls include the frame shape, so its width follows as well.
            foreach (ARControl control in detail.Controls)
            {
                control.Width = PrintWidth;
            }
        }

        public override void SetSectionDefaults()
        {
            reportHeader.Visible = false;
            reportFooter.Visible = false;
            reportHeader.Height = 0;
            reportFooter.Height = 0;
            detail.Visible = true;
            // Placeholder height, which RptReportStart grows once the text boxes exist.
            detail.Height = Utils.Utils.CmToInches(0.1f);
        }

        private void RptReportStart(object sender, EventArgs e)
        {
            if (!utils.Utils.IsEmpty(CustomerFormat))
            {
                string[] vLines = CustomerFormat.Split(':');
                float vTop = Utils.Utils.MmToInches(1.5f);
                float vLblHeight = Utils.Utils.MmToInches(5);
                int vMargin = 5;
                int vLineCount = 0;
                int vFldsPerLine = 0;
                ARControl vControl = null;
                Font vRegFont = new Font("Microsoft Sans Serif", 10);
                Font vRegBoldFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

                foreach (string vLine in vLines)
                {
                    // Before each line after the first: if the current top is still above the
                    // minimum frame height, the next line jumps to that height plus 2 mm, so it
                    // starts below the frame. Example: with a minimum of 20 mm and a top of 6.5
                    // mm, the top becomes 22 mm. Otherwise the step is 8 mm. When the setting is
                    // missing, ToFloat returns -1, so the step is always 8 mm.
                    if (vLineCount > 0)
                    {
                        if (Utils.Utils.InchesToMm(vTop) < Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1))
                        {
                            vTop += Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1)) - vTop + Utils.Utils.MmToInches(2);
                        }
                        else
                        {
                            vTop += Utils.Utils.MmToInches(8);
                        }
                    }
                    foreach (string vFld in vLine.Split(','))
                    {
                        // Empty fields get no text box and leave no gap. The first field placed on
                        // a line stays at vTop, and each later one moves down 5 mm.
                        if (!Utils.Utils.IsEmpty(GetField<string>(vFld)))
                        {
                            if (vFldsPerLine > 0)
                            {
                                vTop += vLblHeight;
                            }
                            vControl = AddTextBox("lbl" + vFld, vTop, 0, PrintWidth, vLblHeight, "fld" + vFld, new PaddingEx(vMargin, 0, vMargin, 0), vFld == "Name" ? vRegBoldFont : vRegFont);
                            detail.Controls.Add(vControl);
                            vFldsPerLine++;
                        }
                    }
                    // vControl is the last box placed so far, so this is the bottom of the first
                    // line, or null if nothing was placed.
                    if (vLineCount == 0)
                    {
                        LastShapeControl = vControl;
                    }
                    vLineCount++;
                    vFldsPerLine = 0;
                }
                if (vLineCount <= 1)
                {
                    LastShapeControl = null;
                }

                // Adds bottom padding to the final text box only, leaving space under the last
                // line.
                if (vControl != null)
                {
                    ((TextBox)vControl).Padding = new PaddingEx(((TextBox)vControl).Padding.Left, ((TextBox)vControl).Padding.Top, ((TextBox)vControl).Padding.Right, 5);
                }

                detail.SizeToFit();
                if (LastShapeControl != null)
                {
                    // Example: with a minimum of 20 mm and the first line ending at 11.5 mm, 13 mm
                    // is below 20 mm. ShapeBottomPadding becomes 8.5 mm, the frame is 20 mm tall,
                    // and the detail is 22 mm tall.
                    if (Utils.Utils.InchesToMm(LastShapeControl.Top + LastShapeControl.Height + Utils.Utils.MmToInches(1.5f)) < Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1))
                    {
                        ShapeBottomPadding = Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1)) - (LastShapeControl.Top + LastShapeControl.Height);
                        detail.Height = LastShapeControl.Top + LastShapeControl.Height + ShapeBottomPadding + Utils.Utils.MmToInches(2);
                    }
                    else
                    {
                        detail.Height = LastShapeControl.Top + LastShapeControl.Height + ShapeBottomPadding + Utils.Utils.MmToInches(2);
                    }
                }
                else
                {
                    // With no separate frame bottom, only the detail height is raised to the
                    // minimum.
                    if (Utils.Utils.InchesToMm(detail.Height) < Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1))
                    {
                        detail.Height = Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("MinCustomerFrameHeight", SettingType.Variable), -1));
                    }
                }
            }
        }

        private void DetailBeforePrint(object sender, EventArgs e)
        {
            if (ShowFrame)
            {
                // Height is the first line's bottom plus the padding, or the full detail height
                // when LastShapeControl is null.
                shape.Size = new SizeF(PrintWidth, LastShapeControl != null ? LastShapeControl.Top + LastShapeControl.Height + ShapeBottomPadding : detail.Height);
                shape.Visible = true;
            }
        }

        /// <summary>
        /// Word wrap together with CanGrow and CanShrink lets each box fit its text. A null font
        /// keeps the text box's default.
        /// </summary>
        private TextBox AddTextBox(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pDataField, PaddingEx pPadding, System.Drawing.Font pFont = null, TextAlignment pTextAlignment = TextAlignment.General, VerticalTextAlignment pVerTextAlignment = VerticalTextAlignment.Top)
        {
            TextBox vNewTextBox = new TextBox();
            vNewTextBox.Name = pName;
            vNewTextBox.Top = pTop;
            vNewTextBox.Left = pLeft;
            vNewTextBox.Width = pWidth;
            vNewTextBox.Height = pHeight;
            if (pFont != null)
            {
                vNewTextBox.Font = pFont;
            }
            vNewTextBox.DataField = pDataField;
            vNewTextBox.Alignment = pTextAlignment;
            vNewTextBox.VerticalAlignment = pVerTextAlignment;
            vNewTextBox.Padding = pPadding;
            vNewTextBox.WrapMode = WrapMode.WordWrap;
            vNewTextBox.CanGrow = true;
            vNewTextBox.CanShrink = true;

            return vNewTextBox;
        }

        private void AddCalculatedField(string pName, string pFormula)
        {
            // The first formula registered under a name wins, and later duplicates are ignored.
            if (CalculatedFields.Contains(pName))
            {
                return;
            }
            Field vNewField = new Field();
            vNewField.Name = pName;
            vNewField.Formula = pFormula;
            CalculatedFields.Add(vNewField);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three sections and the frame shape, which has a dotted DarkGray border with
        /// rounded corners. The shape starts hidden until Init applies ShowFrame.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptCustomer));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape});
            this.detail.Height = 0.03937008F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape
            // 
            this.shape.Height = 0.03937008F;
            this.shape.Left = 0F;
            this.shape.LineColor = System.Drawing.Color.DarkGray;
            this.shape.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dot;
            this.shape.LineWeight = 0.5F;
            this.shape.Name = "shape";
            this.shape.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape.Top = 0F;
            this.shape.Visible = false;
            this.shape.Width = 3.395669F;
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            this.reportHeader.Visible = false;
            // 
            // reportFooter
            // 
            this.reportFooter.Height = 0F;
            this.reportFooter.Name = "reportFooter";
            // 
            // SubRptCustomer
            // 
            this.PageSettings.PaperHeight = 11F;
            this.MasterReport = false;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.395669F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
        }
    }
}
