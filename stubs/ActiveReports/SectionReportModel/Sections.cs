// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// report sections (report/page/group header and footer, detail) and report parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    #region Enums

    public enum SectionType
    {
        ReportHeader,
        PageHeader,
        GroupHeader,
        Detail,
        GroupFooter,
        PageFooter,
        ReportFooter
    }

    public enum NewPage
    {
        None,
        Before,
        After,
        BeforeAfter
    }

    public enum GroupKeepTogether
    {
        None,
        FirstDetail,
        All
    }

    public enum RepeatStyle
    {
        None,
        OnPage,
        OnColumn,
        OnPageIncludeNoDetail
    }

    #endregion

    public abstract class Section
    {
        public string Name { get; set; }
        public float Height { get; set; } = 0.25f;
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Transparent;
        public ControlCollection Controls { get; } = new ControlCollection();
        public abstract SectionType Type { get; }

        public event EventHandler Format;
        public event EventHandler BeforePrint;

        internal void OnFormat()
        {
            Format?.Invoke(this, EventArgs.Empty);
        }

        internal void OnBeforePrint()
        {
            BeforePrint?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets the height to the bottom of the lowest control.</summary>
        public void SizeToFit()
        {
            SizeToFit(false);
        }

        /// <summary>Sets the height to the bottom of the lowest control; with pGrowOnly it never gets smaller.</summary>
        public void SizeToFit(bool pGrowOnly)
        {
            float lBottom = 0;
            foreach (ARControl lControl in Controls.ToArray())
            {
                lBottom = Math.Max(lBottom, lControl.Top + lControl.Height);
            }
            Height = pGrowOnly ? Math.Max(Height, lBottom) : lBottom;
        }
    }

    public class ReportHeader : Section
    {
        public override SectionType Type => SectionType.ReportHeader;
    }

    public class ReportFooter : Section
    {
        public override SectionType Type => SectionType.ReportFooter;
    }

    public class PageHeader : Section
    {
        public override SectionType Type => SectionType.PageHeader;
    }

    public class PageFooter : Section
    {
        public override SectionType Type => SectionType.PageFooter;
    }

    public class Detail : Section
    {
        public override SectionType Type => SectionType.Detail;
        public NewPage NewPage { get; set; }
    }

    public class GroupHeader : Section
    {
        public override SectionType Type => SectionType.GroupHeader;
        public NewPage NewPage { get; set; }
        public string DataField { get; set; }
        public GroupKeepTogether GroupKeepTogether { get; set; }
        public RepeatStyle RepeatStyle { get; set; }
    }

    public class GroupFooter : Section
    {
        public override SectionType Type => SectionType.GroupFooter;
    }

    /// <summary>The report's sections in layout order, found by name.</summary>
    public class SectionCollection : IEnumerable
    {
        private readonly List<Section> mSections = new List<Section>();

        /// <summary>
        /// Sections are found here only by name; the SectionCollection of ActiveReports can also be
        /// indexed by position, and this stub has no such indexer.
        /// </summary>
        public Section this[string pName]
        {
            get { return mSections.Find(s => s.Name == pName); }
        }

        public int Count => mSections.Count;

        public void Add(Section pSection)
        {
            mSections.Add(pSection);
        }

        public Section Add(SectionType pType, string pName)
        {
            Section lSection;
            switch (pType)
            {
                case SectionType.ReportHeader: lSection = new ReportHeader(); break;
                case SectionType.PageHeader: lSection = new PageHeader(); break;
                case SectionType.GroupHeader: lSection = new GroupHeader(); break;
                case SectionType.GroupFooter: lSection = new GroupFooter(); break;
                case SectionType.PageFooter: lSection = new PageFooter(); break;
                case SectionType.ReportFooter: lSection = new ReportFooter(); break;
                default: lSection = new Detail(); break;
            }
            lSection.Name = pName;
            mSections.Add(lSection);
            return lSection;
        }

        internal Section[] ToArray()
        {
            return mSections.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return mSections.ToArray().GetEnumerator();
        }
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public bool PromptUser { get; set; }
    }

    public class ParameterCollection : IEnumerable
    {
        private readonly List<Parameter> mParameters = new List<Parameter>();

        public void Add(Parameter pParameter)
        {
            mParameters.Add(pParameter);
        }

        public IEnumerator GetEnumerator()
        {
            return mParameters.ToArray().GetEnumerator();
        }
    }
}
