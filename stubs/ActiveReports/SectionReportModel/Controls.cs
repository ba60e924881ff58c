// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// the controls a report section holds. Positions and sizes are in inches from the section's top left corner.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    #region Enums

    public enum LineStyle
    {
        Solid,
        Dash,
        Dot,
        Transparent
    }

    public enum PictureAlignment
    {
        TopLeft,
        TopRight,
        Center,
        BottomLeft,
        BottomRight
    }

    public enum SizeModes
    {
        Clip,
        Stretch,
        Zoom
    }

    public enum SummaryType
    {
        None,
        GrandTotal,
        SubTotal
    }

    public enum SummaryFunc
    {
        Sum,
        Count
    }

    public enum SummaryRunning
    {
        None,
        Group,
        All
    }

    #endregion

    public abstract class ARControl
    {
        public string Name { get; set; }
        public virtual float Left { get; set; }
        public virtual float Top { get; set; }
        public virtual float Width { get; set; }
        public virtual float Height { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string DataField { get; set; }

        public PointF Location
        {
            get { return new PointF(Left, Top); }
            set { Left = value.X; Top = value.Y; }
        }

        public SizeF Size
        {
            get { return new SizeF(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }
    }

    /// <summary>A control that shows text in a style (font, colours, alignment).</summary>
    public abstract class ARTextControl : ARControl
    {
        internal readonly StyleMap StyleMap = new StyleMap();
        private string mText;

        public string Style
        {
            get { return StyleMap.ToString(); }
            set { StyleMap.Parse(value); }
        }

        public System.Drawing.Font Font
        {
            get { return StyleMap.GetFont(); }
            set { StyleMap.SetFont(value); }
        }

        public System.Drawing.Color ForeColor
        {
            get { return StyleMap.GetColor("color", System.Drawing.Color.Black); }
            set { StyleMap.SetColor("color", value); }
        }

        public System.Drawing.Color BackColor
        {
            get { return StyleMap.GetColor("background-color", System.Drawing.Color.Transparent); }
            set { StyleMap.SetColor("background-color", value); }
        }

        public TextAlignment Alignment
        {
            get { return StyleMap.GetAlignment(); }
            set { StyleMap.SetAlignment(value); }
        }

        public VerticalTextAlignment VerticalAlignment
        {
            get { return StyleMap.GetVerticalAlignment(); }
            set { StyleMap.SetVerticalAlignment(value); }
        }

        public virtual string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        public bool MultiLine { get; set; } = true;
        public PaddingEx Padding { get; set; }
        public bool CanShrink { get; set; }
        public bool ShrinkToFit { get; set; }
        internal virtual bool Grows => false;
        internal virtual bool WordWrap => MultiLine;
    }

    public class TextBox : ARTextControl, ISupportInitialize
    {
        private object mValue;
        private string mOutputFormat;

        public object Value
        {
            get { return mValue; }
            set
            {
                mValue = value;
                base.Text = FormatValue(value, mOutputFormat);
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                mValue = value;
            }
        }

        public string OutputFormat
        {
            get { return mOutputFormat; }
            set
            {
                mOutputFormat = value;
                if (mValue != null && !(mValue is string)) base.Text = FormatValue(mValue, value);
            }
        }

        public bool CanGrow { get; set; } = true;
        public string DistinctField { get; set; }
        public string SummaryGroup { get; set; }
        public SummaryType SummaryType { get; set; }
        public SummaryFunc SummaryFunc { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        public WrapMode WrapMode { get; set; } = WrapMode.WordWrap;

        internal override bool Grows => CanGrow;
        internal override bool WordWrap => MultiLine && WrapMode != WrapMode.NoWrap;

        internal static string FormatValue(object pValue, string pFormat)
        {
            if (pValue == null || pValue is DBNull) return "";
            if (!string.IsNullOrEmpty(pFormat) && pValue is IFormattable lFormattable)
            {
                return lFormattable.ToString(pFormat, null);
            }
            return Convert.ToString(pValue);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class Label : ARTextControl, ISupportInitialize
    {
        public string HyperLink { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>Report information: page numbers and run date from FormatString.</summary>
    public class ReportInfo : ARTextControl, ISupportInitialize
    {
        public string FormatString { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class CheckBox : ARTextControl
    {
        public ContentAlignment CheckAlignment { get; set; }
    }

    public class Barcode : ARTextControl
    {
        public new StringAlignment Alignment { get; set; }
    }

    /// <summary>Rich text; shown as its plain text.</summary>
    public class RichTextBox : ARControl
    {
        private string mRtf;
        private string mText = "";
        private System.Drawing.Font mFont;

        public string RTF
        {
            get { return mRtf; }
            set
            {
                mRtf = value;
                mText = Engine.RtfText.ToPlainText(value);
            }
        }

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                mRtf = Engine.RtfText.FromPlainText(mText);
            }
        }

        public System.Drawing.Font Font
        {
            get { return mFont ?? (mFont = new System.Drawing.Font("Arial", 10f)); }
            set { mFont = value; }
        }

        public System.Drawing.Color ForeColor { get; set; } = System.Drawing.Color.Black;
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }

        public System.Drawing.Color SelectionColor
        {
            // The selection range is ignored in this stub: reading or setting SelectionColor reads
            // or changes ForeColor for the whole control. ActiveReports' RichTextBox instead
            // applies SelectionColor only to the text in the current selection.
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public System.Drawing.Font SelectionFont
        {
            // The selection range is ignored in this stub: SelectionFont reads or replaces the
            // control's single Font for all of the text. ActiveReports' RichTextBox instead
            // applies SelectionFont only to the selected text.
            get { return Font; }
            set { Font = value; }
        }

        public TextAlignment SelectionAlignment { get; set; }
        public bool AutoReplaceFields { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public int MaxLength { get; set; }
        public bool Multiline { get; set; } = true;
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }

        public override float Left
        {
            get { return Math.Min(X1, X2); }
            set
            {
                float lShift = value - Left;
                X1 += lShift;
                X2 += lShift;
            }
        }

        public override float Top
        {
            get { return Math.Min(Y1, Y2); }
            set
            {
                float lShift = value - Top;
                Y1 += lShift;
                Y2 += lShift;
            }
        }

        public override float Width
        {
            get { return Math.Abs(X2 - X1); }
            set
            {
                if (X2 >= X1) X2 = X1 + value;
                else X1 = X2 + value;
            }
        }

        public override float Height
        {
            get { return Math.Abs(Y2 - Y1); }
            set
            {
                if (Y2 >= Y1) Y2 = Y1 + value;
                else Y1 = Y2 + value;
            }
        }

        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.Black;
        public LineStyle LineStyle { get; set; }
        public float LineWeight { get; set; } = 1f;
        public bool AnchorBottom { get; set; }
    }

    public class Shape : ARControl
    {
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.Black;
        public LineStyle LineStyle { get; set; }
        public float LineWeight { get; set; } = 1f;
        public GrapeCity.ActiveReports.Controls.CornersRadius RoundingRadius { get; set; }
    }

    /// <summary>A vertical line from a header down to its footer; drawn within its own section.</summary>
    public class CrossSectionLine : ARControl
    {
        public float Bottom { get; set; }
        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.Black;
        public float LineWeight { get; set; } = 1f;
    }

    /// <summary>A box from a header down to its footer; drawn within its own section.</summary>
    public class CrossSectionBox : ARControl
    {
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
    }

    public class Picture : ARControl, ISupportInitialize
    {
        public System.Drawing.Image Image { get; set; }
        public object ImageData { get; set; }
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public PictureAlignment PictureAlignment { get; set; }
        public SizeModes SizeMode { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class SubReport : ARControl
    {
        public SectionReport Report { get; set; }
        public string ReportName { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; } = true;
        public bool CloseBorder { get; set; }
    }

    public class PageBreak : ARControl
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>A section's controls, found by name.</summary>
    public class ControlCollection : IEnumerable
    {
        private readonly List<ARControl> mControls = new List<ARControl>();

        public ARControl this[string pName]
        {
            get { return mControls.Find(c => c.Name == pName); }
        }

        public int Count => mControls.Count;

        public void Add(ARControl pControl)
        {
            mControls.Add(pControl);
        }

        public void AddRange(ARControl[] pControls)
        {
            mControls.AddRange(pControls);
        }

        public void Remove(ARControl pControl)
        {
            mControls.Remove(pControl);
        }

        internal ARControl[] ToArray()
        {
            return mControls.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return mControls.ToArray().GetEnumerator();
        }
    }
}
