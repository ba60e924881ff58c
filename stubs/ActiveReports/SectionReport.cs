// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// the section report: its sections, fields, page settings and events. Run() lays it out (Engine/ReportEngine.cs).
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    /// <summary>Padding of a text control, in points.</summary>
    public struct PaddingEx
    {
        public static readonly PaddingEx Empty = new PaddingEx(0, 0, 0, 0);

        public PaddingEx(int pLeft, int pTop, int pRight, int pBottom)
        {
            Left = pLeft;
            Top = pTop;
            Right = pRight;
            Bottom = pBottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    /// <summary>Page margins, in inches.</summary>
    public class PageMargins
    {
        public float Left { get; set; } = 1f;
        public float Right { get; set; } = 1f;
        public float Top { get; set; } = 1f;
        public float Bottom { get; set; } = 1f;
    }

    /// <summary>Paper size (inches), margins and orientation. Orientation does not swap the paper's sides: the code does that itself.</summary>
    public class PageSettings
    {
        public PageMargins Margins { get; } = new PageMargins();
        public PageOrientation Orientation { get; set; } = PageOrientation.Portrait;
        public float PaperWidth { get; set; } = 8.5f;
        public float PaperHeight { get; set; } = 11f;
        public System.Drawing.Printing.PaperKind PaperKind { get; set; } = System.Drawing.Printing.PaperKind.Letter;
        public bool DefaultPaperSize { get; set; }
    }

    public partial class SectionReport : Component, ISupportInitialize
    {
        public class FetchEventArgs : System.EventArgs
        {
            public bool EOF { get; set; }
        }

        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public SectionReport()
        {
            CalculatedFields = new FieldCollection(null, this);
            Fields = new FieldCollection(CalculatedFields, null);
        }

        private object mDataSource;

        public string Name { get; set; }

        /// <summary>The data (a DataTable or DataView); setting it fills Fields from its first row.</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                Engine.ReportEngine.LoadFirstRow(this);
            }
        }
        public FieldCollection Fields { get; }
        public FieldCollection CalculatedFields { get; }
        public SectionCollection Sections { get; } = new SectionCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public StyleSheet StyleSheet { get; } = new StyleSheet();
        public PageSettings PageSettings { get; } = new PageSettings();
        public float PrintWidth { get; set; } = 6.5f;
        public bool MasterReport { get; set; }
        public bool ShowParameterUI { get; set; }
        public SectionReport ParentReport { get; internal set; }

        /// <summary>The pages of the last run.</summary>
        public SectionDocument Document { get; private set; } = new SectionDocument();

        /// <summary>The number of the page being laid out (1-based).</summary>
        public int PageNumber { get; internal set; }

        public event EventHandler ReportStart;
        public event FetchEventHandler FetchData;
        public event EventHandler PageStart;

        /// <summary>A field's value for formulas; false when there is no such field.</summary>
        internal bool LookupField(string pName, out object pValue)
        {
            Field lField = Fields.Find(pName);
            pValue = lField?.Value;
            return lField != null;
        }

        internal void OnReportStart()
        {
            ReportStart?.Invoke(this, System.EventArgs.Empty);
        }

        internal bool OnFetchData()
        {
            FetchEventArgs lArgs = new FetchEventArgs();
            FetchData?.Invoke(this, lArgs);
            return lArgs.EOF;
        }

        internal void OnPageStart()
        {
            PageStart?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>Runs the report: raises its events, walks its data and fills a new Document with the pages.</summary>
        public void Run()
        {
            Document = new Engine.ReportEngine(this).RunPages();
        }

        public static float CmToInch(float pCm)
        {
            return pCm / 2.54f;
        }

        public static float InchToCm(float pInch)
        {
            return pInch * 2.54f;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
