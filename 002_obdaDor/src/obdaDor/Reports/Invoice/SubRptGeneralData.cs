/*
 * Lays out a block of labelled values, in one or more side-by-side columns, from a format string
 * and a dictionary of extra data. SetFormat takes optional style flags before a '*' and keeps the
 * layout after it. In the layout, ':' separates columns, ',' separates fields within a column, and
 * '#' gives a label width in millimetres. BeforeSetTranslations registers one or two calculated
 * fields per field and counts the columns. ReportStart then stacks text boxes and picture boxes
 * down each column. DetailFormat loads the pictures from file paths, and PrintWidthChanged resizes
 * controls using the column number kept in each control's Tag; all these widths rely on the
 * ColumnCount that BeforeSetTranslations counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Reports;
using obdaDor.Utils;

namespace obdaDor.Reports.Invoice
{
    /// <summary>
    /// Summary description for SubRptGeneralData.
    /// </summary>
    public class SubRptGeneralData : RptMain
    {
        /// <summary>
        /// Values keyed by field name: for QRCode or PDF417 fields they are image file paths,
        /// otherwise they are text written into the calculated field formulas as literals.
        /// </summary>
        public Dictionary<string, string> GeneralData = null;
        /// <summary>
        /// Layout part of the format string only, with any flags before '*' already removed.
        /// </summary>
        private string Format { get; set; } = "";
        /// <summary>
        /// Number of ':'-separated groups in Format; starts at 1 but is recounted from zero by
        /// BeforeSetTranslations.
        /// </summary>
        private int ColumnCount { get; set; } = 1;
        /// <summary>
        /// These flags stay false unless SetFormat finds their names in the part before '*'.
        /// </summary>
        private bool ValueRightAlignment { get; set; }
        private bool LabelRightAlignment { get; set; }
        private bool LabelValueSplit { get; set; }
        private bool BoldLabels { get; set; }

        /// <summary>
        /// InitializeComponent must run first because it creates the detail section that Init
        /// subscribes to.
        /// </summary>
        public SubRptGeneralData(ReportSettings pSettings, Dictionary<string, string> pGeneralData, string pFormat) : base(pSettings)
        {
            InitializeComponent();

            GeneralData = pGeneralData;
            SetFormat(pFormat);

            Init();
        }

        private void Init()
        {
            // Controls are built at report start rather than in the constructor, because the data
            // Fields are only available once the report runs.
            ReportStart += RptReportStart;
            detail.Format += DetailFormat;
        }

        #region Methods

        /// <summary>
        /// Splits off the optional flag part, e.g. "LabelValueSplit,BoldLabels*Name#20,Date:Total"
        /// sets LabelValueSplit and BoldLabels and leaves Format as "Name#20,Date:Total"; without
        /// '*' the whole string is the layout.
        /// </summary>
        private void SetFormat(string pFormat)
        {
            if (!Utils.Utils.IsEmpty(pFormat) && pFormat.Contains("*"))
            {
                string config = pFormat.Split('*')[0];

                if (!Utils.Utils.IsEmpty(config))
                {
                    // Substring tests, so the flags may be written in any order with any
                    // separator.
                    LabelValueSplit = config.Contains("LabelValueSplit");
                    ValueRightAlignment = config.Contains("ValueRightAlignment");
                    LabelRightAlignment = config.Contains("LabelRightAlignment");
                    BoldLabels = config.Contains("BoldLabels");
                }

                // Only the text between the first and second '*' is kept as the layout.
                Format = pFormat.Split('*')[1];
            }
            else
                Format = pFormat;
        }

        /// <summary>
        /// Creates the calculated fields the text boxes bind to. With LabelValueSplit, field "Name"
        /// gets "fldNameLabel" and "fldNameValue" (formula "=Name"); otherwise it gets one
        /// "fldName" whose formula joins the label expression and "+ Name".
        /// </summary>
        public override void BeforeSetTranslations()
        {
            // Reset to zero so the count is exact, e.g. "A,B:C" gives 2.
            ColumnCount = 0;
            string name = "";

            if (!Utils.Utils.IsEmpty(Format))
            {
                foreach (string lFormat in Format.Split(':'))
                {
                    foreach (string name0 in lFormat.Split(','))
                    {
                        // Drops the "#width" suffix so only the bare name forms the field names.
                        name = name0.Split('#')[0];

                        if (LabelValueSplit)
                        {
                            // Fields that RptReportStart later skips, such as ReverseDate when
                            // hidden, still get fields here; AddCalculatedField ignores a repeated
                            // name.
                            AddCalculatedField("fld" + name + "Label", "={lbl" + name + "::" + name + ": }");
                            AddCalculatedField("fld" + name + "Value", "=" + name);
                        }
                        else
                            AddCalculatedField("fld" + name, "={lbl" + name + "::" + name + ": } + " + name);
                    }

                    ColumnCount++;
                }
            }
        }

        /// <summary>
        /// Each control is set to a full column width, and a control tagged with column n &gt; 1 is
        /// moved to (n - 1) column widths; e.g. PrintWidth 6 and 3 columns give width 2, and Tag 3
        /// gives Left 4.
        /// </summary>
        public override void PrintWidthChanged(float pPrintWidth)
        {
            PrintWidth = pPrintWidth;

            foreach (ARControl control in detail.Controls)
            {
                control.Width = PrintWidth / ColumnCount;

                if (control.Tag.ToInt(1, true) > 1)
                    control.Left = (PrintWidth / ColumnCount) * (control.Tag.ToInt(1, true) - 1);
            }
        }

        /// <summary>
        /// Header and footer take no space, and the detail starts at 0.1 cm so SizeToFit can grow
        /// it to fit the added controls.
        /// </summary>
        public override void SetSectionDefaults()
        {
            reportHeader.Visible = false;
            reportFooter.Visible = false;

            reportHeader.Height = 0;
            reportFooter.Height = 0;

            detail.Visible = true;

            detail.Height = Utils.Utils.CmToInches(0.1f);
        }
        #endregion
        #region Events
        /*================================================================================
         * Section DETAIL
         *================================================================================*/
        private void RptReportStart(object sender, EventArgs e)
        {
            // With no layout no controls are added and the detail stays empty.
            if (Utils.Utils.IsEmpty(Format)) return;

            string[] lColumns = Format.Split(':');
            bool pictureFound = false;
            string fieldName = "";

            // Each column starts 1.5 mm from the top, and each row defaults to 5 mm high.
            float top = Utils.Utils.MmToInches(1.5f);
            float left = 0;
            float height = Utils.Utils.MmToInches(5f);
            float columnWidth = PrintWidth / ColumnCount;
            float lblWidth = 0;
            const int padding = 5;

            int column = 0;
            int row = 0;

            Font normalFont = new Font("Microsoft Sans Serif", 10);
            Font boldFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

            foreach (string lColumn in lColumns)
            {
                // Each column after the first starts one column width further right.
                if (column > 0) left = left + columnWidth;

                foreach (string lField in lColumn.Split(','))
                {
                    // ReverseDate is shown only when the ShowReverseDate setting is on; every
                    // other field passes.
                    if (!lField.Equals("ReverseDate") || Settings.Get("ShowReverseDate", SettingType.Variable).ToBool(false))
                    {
                        fieldName = lField.Split('#')[0];
                        // Labels default to half the column; a '#' width in mm replaces this
                        // unless it reaches the column width. E.g. in a 3 in column "Name#20"
                        // gives about 0.79 in, while "Name#100" falls back to 1.5 in.
                        lblWidth = (columnWidth / 2);

                        if (lField.Contains("#"))
                        {
                            lblWidth = Utils.Utils.MmToInches(lField.Split('#')[1].ToFloat(-1f));

                            if (lblWidth >= columnWidth) lblWidth = columnWidth / 2;
                        }

                        // Image fields are matched by name prefix and always get a row, even
                        // without a file; DetailFormat later collapses an empty picture to zero
                        // height.
                        if (fieldName.StartsWith("QRCode") || fieldName.StartsWith("PDF417"))
                        {
                            // Each row after the first starts below the previous row, using that
                            // row's height.
                            if (row > 0) top = top + height;

                            float imgWidth = 0;
                            float imgHeight = 0;

                            // Size comes from the file's pixels and resolution, or 0 by 0 when the
                            // key or file is missing.
                            GetGeneralDataImageSize(fieldName, out imgWidth, out imgHeight);

                            if (LabelValueSplit)
                            {
                                detail.Controls.Add(AddTextBox("lbl" + fieldName, top, left, lblWidth, height, "fld" + fieldName + "Label", new PaddingEx(padding, 0, 0, 0), BoldLabels ? boldFont : normalFont, LabelRightAlignment ? TextAlignment.Right : TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                                detail.Controls.Add(AddImageBox("img" + fieldName, top, left + lblWidth, imgWidth, imgHeight, null, column + 1));
                            }
                            else
                                detail.Controls.Add(AddImageBox("img" + fieldName, top, left, imgWidth, imgHeight, null, column + 1));

                            // The next row goes below the image; pictureFound stops the reset to 5
                            // mm further down.
                            height = imgHeight;

                            pictureFound = true;
                            row++;
                        }
                        else if (Fields.Contains(fieldName))
                        {
                            // Report data fields with an empty value get no row, so they leave no
                            // gap.
                            if (!Utils.Utils.IsEmpty(GetField<string>(fieldName)))
                            {
                                if (row > 0) top = top + height;

                                if (LabelValueSplit)
                                {
                                    detail.Controls.Add(AddTextBox("lbl" + fieldName, top, left, lblWidth, height, "fld" + fieldName + "Label", new PaddingEx(padding, 0, 0, 0), BoldLabels ? boldFont : normalFont, LabelRightAlignment ? TextAlignment.Right : TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                                    detail.Controls.Add(AddTextBox("txt" + fieldName, top, left + lblWidth, columnWidth - lblWidth, height, "fld" + fieldName + "Value", new PaddingEx(padding, 0, 0, 0), normalFont, ValueRightAlignment ? TextAlignment.Right : TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                                }
                                else
                                    detail.Controls.Add(AddTextBox("lbl" + fieldName, top, left, columnWidth, height, "fld" + fieldName, new PaddingEx(padding, 0, 0, 0), BoldLabels ? boldFont : normalFont, TextAlignment.Left, VerticalTextAlignment.Top, column + 1));

                                row++;
                                pictureFound = false;
                            }
                        }
                        else if (GeneralData.ContainsKey(fieldName))
                        {
                            if (row > 0) top = top + height;

                            if (LabelValueSplit)
                            {
                                // The value formula becomes a quoted literal from GeneralData
                                // instead of the "=Name" data reference.
                                if (CalculatedFields.Contains("fld" + fieldName + "Value")) CalculatedFields["fld" + fieldName + "Value"].Formula = "=\"" + GeneralData[fieldName].ToStr("") + "\"";
                                detail.Controls.Add(AddTextBox("lbl" + fieldName, top, left, lblWidth, height, "fld" + fieldName + "Label", new PaddingEx(padding, 0, 0, 0), BoldLabels ? boldFont : normalFont, LabelRightAlignment ? TextAlignment.Right : TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                                detail.Controls.Add(AddTextBox("txt" + fieldName, top, left + lblWidth, columnWidth - lblWidth, height, "fld" + fieldName + "Value", new PaddingEx(padding, 0, 0, 0), normalFont, ValueRightAlignment ? TextAlignment.Right : TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                            }
                            else
                            {
                                // Swaps the trailing "+ Name" for the literal, e.g. "... + Total"
                                // becomes "... + \"12.50\"".
                                if (CalculatedFields.Contains("fld" + fieldName)) CalculatedFields["fld" + fieldName].Formula = CalculatedFields["fld" + fieldName].Formula.ToStr("").Replace("+ " + fieldName, "+ \"" + GeneralData[fieldName].ToStr("") + "\"");
                                detail.Controls.Add(AddTextBox("lbl" + fieldName, top, left, columnWidth, height, "fld" + fieldName, new PaddingEx(padding, 0, 0, 0), BoldLabels ? boldFont : normalFont, TextAlignment.Left, VerticalTextAlignment.Top, column + 1));
                            }

                            row++;
                            pictureFound = false;
                        }

                        // Text rows always use 5 mm, so an image's height applies only to the row
                        // that follows it.
                        if (!pictureFound)
                            height = Utils.Utils.MmToInches(5f);
                    }
                }

                // Moving to a new column resets row and top, so columns stack independently from
                // the top.
                column++;
                row = 0;
                top = Utils.Utils.MmToInches(1.5f);
            }

            // Grows the detail to hold the tallest column.
            detail.SizeToFit();
        }
        #endregion
        #region Events - Format

        /// <summary>
        /// Loads each image from the GeneralData path keyed by the control name without its "img"
        /// prefix; a missing key or file sets the picture height to 0.
        /// </summary>
        private void DetailFormat(object pSender, EventArgs pArgs)
        {
            foreach (ARControl control in detail.Controls)
            {
                if (control.Name.StartsWith("img"))
                {
                    Picture picture = control as Picture;

                    if (picture != null)
                    {
                        if (GeneralData.ContainsKey(control.Name.Substring(3)) && File.Exists(GeneralData[control.Name.Substring(3)]))
                        {
                            Image img = Image.FromFile(GeneralData[control.Name.Substring(3)]);

                            if (img != null) picture.Image = img;
                        }
                        else
                            picture.Height = 0;
                    }
                }
            }
        }
        #endregion

        #region Helper

        /// <summary>
        /// Tag stores the 1-based column that PrintWidthChanged reads back; word wrap with CanGrow
        /// and CanShrink lets the row height follow the text.
        /// </summary>
        private TextBox AddTextBox(string pName, float pTop, float pLeft, float pWidth, float pHeight, string pDataField, PaddingEx pPadding, Font pFont = null, TextAlignment pTextAlignment = TextAlignment.Left, VerticalTextAlignment pVerTextAlignment = VerticalTextAlignment.Top, int pColumn = 1, string pText = null)
        {
            TextBox textBox = new TextBox();

            textBox.Name = pName;
            textBox.Top = pTop;
            textBox.Left = pLeft;
            textBox.Width = pWidth;
            textBox.Height = pHeight;

            if (pFont != null) textBox.Font = pFont;
            if (pDataField != null) textBox.DataField = pDataField;
            if (pText != null) textBox.Text = pText;

            textBox.Alignment = pTextAlignment;
            textBox.VerticalAlignment = pVerTextAlignment;
            textBox.Padding = pPadding;
            textBox.Tag = pColumn;

            textBox.WrapMode = WrapMode.WordWrap;
            textBox.CanGrow = true;
            textBox.CanShrink = true;

            return textBox;
        }

        /// <summary>
        /// The image is stretched to the given box, whose size ReportStart computes from the file.
        /// </summary>
        private Picture AddImageBox(string pName, float pTop, float pLeft, float pWidth, float pHeight, Image pImage, int pColumn = 1)
        {
            Picture picture = new Picture();
            picture.Name = pName;
            picture.Top = pTop;
            picture.Left = pLeft;
            picture.Width = pWidth;
            picture.Height = pHeight;
            picture.Image = pImage;
            picture.SizeMode = SizeModes.Stretch;
            picture.PictureAlignment = PictureAlignment.Center;
            picture.Tag = pColumn;

            return picture;
        }

        /// <summary>
        /// Returns early when the name already exists, so a field listed twice or a repeated call
        /// never adds a duplicate.
        /// </summary>
        private void AddCalculatedField(string pName, string pFormula)
        {
            if (CalculatedFields.Contains(pName)) return;

            Field field = new Field();
            field.Name = pName;
            field.Formula = pFormula;

            CalculatedFields.Add(field);
        }

        /// <summary>
        /// Converts pixels to inches by dividing by the image's DPI, e.g. 300 px at 150 dpi gives 2
        /// in. The result is always false, so callers use only the out values.
        /// </summary>
        private bool GetGeneralDataImageSize(string pKey, out float pWidth, out float pHeight)
        {
            pWidth = 0;
            pHeight = 0;

            if (GeneralData.ContainsKey(pKey) && File.Exists(GeneralData[pKey]))
            {
                Image img = Image.FromFile(GeneralData[pKey]);

                if (img != null)
                {
                    pWidth = img.Width / img.HorizontalResolution;
                    pHeight = img.Height / img.VerticalResolution;
                }
            }

            return false;
        }
        #endregion

        #region ActiveReport Designer generated code

        /// <summary>
        /// No resources are released here beyond what the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Required method for ActiveReport Designer support - 
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        /// 

        #endregion

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubRptGeneralData));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            // 
            // detail
            // 
            this.detail.Height = 0.03937008F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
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
            // PageRptMain
            // 
            this.PageSettings.PaperHeight = 11F;
            MasterReport = false;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 4.224409F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));

        }

        /// <summary>
        /// Created in InitializeComponent; its controls are added in RptReportStart and read by
        /// PrintWidthChanged and DetailFormat.
        /// </summary>
        private Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;

        #endregion ActiveReport Designer generated code
    }
}
