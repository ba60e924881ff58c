// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// runs a section report: ReportStart, then per data row the fields, calculated fields and FetchData,
// group breaks, Format/BeforePrint per section, summaries, subreports, and lays the sections out on pages
// (page header/footer, PageStart, NewPage, page breaks, overflow) as positioned text, lines, boxes and images.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports.Engine
{
    internal class ReportEngine
    {
        private const float Epsilon = 0.0001f;

        /// <summary>A laid-out section: items relative to its top, its height and its page breaks.</summary>
        private class Block
        {
            public readonly List<PageItem> Items = new List<PageItem>();
            public float Height;
            public readonly List<float> Breaks = new List<float>();
        }

        /// <summary>The running total of a summary text box.</summary>
        private class Summary
        {
            public TextBox Box;
            public int ResetLevel = int.MaxValue;
            public double Sum;
            public int Count;
        }

        private class PageNumberItem
        {
            public TextItem Item;
            public string FormatString;
            public int PageNumber;
        }

        private readonly SectionReport mReport;
        private readonly ReportEngine mParent;
        private readonly bool mIsSubReport;
        private readonly DateTime mRunDateTime;

        private ReportHeader mReportHeader;
        private ReportFooter mReportFooter;
        private PageHeader mPageHeader;
        private PageFooter mPageFooter;
        private Detail mDetail;
        private readonly List<GroupHeader> mGroupHeaders = new List<GroupHeader>();
        private readonly List<GroupFooter> mGroupFooters = new List<GroupFooter>();
        private readonly List<Summary> mSummaries = new List<Summary>();
        private StyleMap mNormalStyle;

        // pages of a main report
        private SectionDocument mDocument;
        private Page mPage;
        private float mY;
        private float mBodyBottom;
        private bool mPageHasBody;
        private bool mBreakPending;
        private int mOpenGroups;
        private readonly List<PageNumberItem> mPageNumberItems = new List<PageNumberItem>();

        // the continuous body of a subreport
        private Block mBody;

        public ReportEngine(SectionReport pReport) : this(pReport, null)
        {
        }

        private ReportEngine(SectionReport pReport, ReportEngine pParent)
        {
            mReport = pReport;
            mParent = pParent;
            mIsSubReport = pParent != null;
            mRunDateTime = pParent != null ? pParent.mRunDateTime : DateTime.Now;
        }

        private SectionReport Root => mParent != null ? mParent.Root : mReport;

        #region Run

        /// <summary>Runs a main report into pages.</summary>
        public SectionDocument RunPages()
        {
            mDocument = new SectionDocument();
            mReport.PageNumber = 0;
            RunData();
            if (mPage == null) EnsurePage();
            ClosePage(true);
            int lCount = mDocument.Pages.Count;
            foreach (PageNumberItem lItem in mPageNumberItems)
            {
                lItem.Item.Text = FormatReportInfo(lItem.FormatString, lItem.PageNumber, lCount);
            }
            return mDocument;
        }

        /// <summary>Runs a subreport into one continuous block.</summary>
        private Block RunBody()
        {
            mBody = new Block();
            RunData();
            return mBody;
        }

        private void RunData()
        {
            LoadFirstRow(mReport);
            mReport.OnReportStart();

            FindSections();
            FindSummaries();
            mNormalStyle = mReport.StyleSheet.Resolve("Normal");
            List<DataRow> lRows = GetRows(mReport.DataSource);

            // no data source: the detail prints once
            int lRowCount = lRows == null ? 1 : lRows.Count;
            if (lRowCount == 0)
            {
                PrintSection(mReportHeader);
                PrintSection(mReportFooter);
                return;
            }

            object[] lPreviousKeys = null;
            Dictionary<Field, object> lPreviousValues = null;
            for (int i = 0; i < lRowCount; i++)
            {
                if (lRows != null)
                {
                    mReport.Fields.Clear();
                    LoadRow(mReport, lRows[i]);
                }
                // The row count is fixed before FetchData runs, so nothing FetchData does changes
                // how many times the detail prints. In ActiveReports, by contrast, an unbound
                // report's FetchData handler ends the data by setting EOF.
                mReport.OnFetchData();

                object[] lKeys = GetGroupKeys();
                int lBreakLevel = 0;
                if (lPreviousKeys != null)
                {
                    lBreakLevel = mGroupHeaders.Count;
                    for (int k = 0; k < lKeys.Length; k++)
                    {
                        if (!Equals(lKeys[k], lPreviousKeys[k]))
                        {
                            lBreakLevel = k;
                            break;
                        }
                    }
                    if (lBreakLevel < mGroupHeaders.Count)
                    {
                        // the ended groups' footers show the last row of the group
                        Dictionary<Field, object> lCurrentValues = SaveFieldValues();
                        RestoreFieldValues(lPreviousValues);
                        PrintGroupFooters(lBreakLevel);
                        RestoreFieldValues(lCurrentValues);
                    }
                }
                else
                {
                    PrintSection(mReportHeader);
                }

                foreach (Summary lSummary in mSummaries)
                {
                    if (lSummary.ResetLevel != int.MaxValue && lSummary.ResetLevel >= lBreakLevel && lBreakLevel < mGroupHeaders.Count)
                    {
                        lSummary.Sum = 0;
                        lSummary.Count = 0;
                    }
                }
                AddRowToSummaries();

                for (int k = lBreakLevel; k < mGroupHeaders.Count; k++)
                {
                    PrintGroupHeader(k);
                }
                PrintSection(mDetail);

                lPreviousKeys = lKeys;
                lPreviousValues = SaveFieldValues();
            }
            PrintGroupFooters(0);
            PrintSection(mReportFooter);
        }

        private static List<DataRow> GetRows(object pDataSource)
        {
            List<DataRow> lRows = new List<DataRow>();
            if (pDataSource is DataTable lTable)
            {
                foreach (DataRow lRow in lTable.Rows)
                {
                    if (lRow.RowState != DataRowState.Deleted) lRows.Add(lRow);
                }
                return lRows;
            }
            if (pDataSource is DataView lView)
            {
                foreach (DataRowView lRowView in lView) lRows.Add(lRowView.Row);
                return lRows;
            }
            if (pDataSource is DataSet lSet && lSet.Tables.Count > 0)
            {
                return GetRows(lSet.Tables[0]);
            }
            // Any other data source gives null here, so a report bound to an object collection
            // runs as if it had no data and prints its detail once. ActiveReports, by contrast,
            // binds to such collections row by row.
            return null;
        }

        private void FindSections()
        {
            mGroupHeaders.Clear();
            mGroupFooters.Clear();
            foreach (Section lSection in mReport.Sections.ToArray())
            {
                if (lSection is ReportHeader) mReportHeader = (ReportHeader)lSection;
                else if (lSection is ReportFooter) mReportFooter = (ReportFooter)lSection;
                else if (lSection is PageHeader) mPageHeader = mPageHeader ?? (PageHeader)lSection;
                else if (lSection is PageFooter) mPageFooter = mPageFooter ?? (PageFooter)lSection;
                else if (lSection is Detail) mDetail = (Detail)lSection;
                else if (lSection is GroupHeader) mGroupHeaders.Add((GroupHeader)lSection);
                else if (lSection is GroupFooter) mGroupFooters.Insert(0, (GroupFooter)lSection);
            }
        }

        private void PrintGroupHeader(int pLevel)
        {
            mOpenGroups = pLevel;
            PrintSection(mGroupHeaders[pLevel]);
            mOpenGroups = pLevel + 1;
        }

        /// <summary>Prints the footers of the groups from the innermost down to pLevel.</summary>
        private void PrintGroupFooters(int pLevel)
        {
            for (int k = mGroupHeaders.Count - 1; k >= pLevel; k--)
            {
                mOpenGroups = k;
                if (k < mGroupFooters.Count) PrintSection(mGroupFooters[k]);
            }
        }

        #endregion

        #region Fields

        /// <summary>Fills the report's fields from the first row of its data source (the fields of a bound report show the first row until it runs).</summary>
        internal static void LoadFirstRow(SectionReport pReport)
        {
            pReport.Fields.Clear();
            List<DataRow> lRows = GetRows(pReport.DataSource);
            if (lRows != null && lRows.Count > 0) LoadRow(pReport, lRows[0]);
        }

        private static void LoadRow(SectionReport pReport, DataRow pRow)
        {
            foreach (DataColumn lColumn in pRow.Table.Columns)
            {
                pReport.Fields.Add(new Field { Name = lColumn.ColumnName, Value = pRow[lColumn] });
            }
        }

        /// <summary>The value of a data field: a field's name or an "=expression".</summary>
        private object GetDataValue(string pDataField)
        {
            if (string.IsNullOrWhiteSpace(pDataField)) return null;
            if (pDataField.TrimStart().StartsWith("="))
            {
                try
                {
                    return Expression.Evaluate(pDataField, mReport.LookupField);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            Field lField = mReport.Fields.Find(pDataField.Trim());
            return lField?.Value;
        }

        private object[] GetGroupKeys()
        {
            object[] lKeys = new object[mGroupHeaders.Count];
            for (int k = 0; k < lKeys.Length; k++)
            {
                object lValue = GetDataValue(mGroupHeaders[k].DataField);
                lKeys[k] = lValue is DBNull ? null : lValue;
            }
            return lKeys;
        }

        private Dictionary<Field, object> SaveFieldValues()
        {
            Dictionary<Field, object> lValues = new Dictionary<Field, object>();
            foreach (Field lField in mReport.Fields) lValues[lField] = lField.Value;
            foreach (Field lField in mReport.CalculatedFields) lValues[lField] = lField.Value;
            return lValues;
        }

        private void RestoreFieldValues(Dictionary<Field, object> pValues)
        {
            mReport.Fields.Clear();
            foreach (KeyValuePair<Field, object> lValue in pValues)
            {
                lValue.Key.Value = lValue.Value;
                if (mReport.CalculatedFields.Find(lValue.Key.Name) != lValue.Key) mReport.Fields.Add(lValue.Key);
            }
        }

        #endregion

        #region Summaries

        private void FindSummaries()
        {
            mSummaries.Clear();
            foreach (Section lSection in mReport.Sections.ToArray())
            {
                foreach (ARControl lControl in lSection.Controls.ToArray())
                {
                    TextBox lBox = lControl as TextBox;
                    if (lBox == null || lBox.SummaryType == SummaryType.None) continue;
                    Summary lSummary = new Summary { Box = lBox };
                    // Only a subtotal ever restarts. A page total or any other non-subtotal
                    // summary keeps running over the whole report here, unlike ActiveReports,
                    // where page totals restart on each page.
                    if (lBox.SummaryType == SummaryType.SubTotal && lBox.SummaryRunning != SummaryRunning.All)
                    {
                        lSummary.ResetLevel = GetSummaryLevel(lBox, lSection);
                    }
                    mSummaries.Add(lSummary);
                }
            }
        }

        /// <summary>The group level a subtotal restarts at: its SummaryGroup, else the group of its own section.</summary>
        private int GetSummaryLevel(TextBox pBox, Section pSection)
        {
            int lLevel = mGroupHeaders.FindIndex(g => g.Name == pBox.SummaryGroup);
            if (lLevel >= 0) return lLevel;
            lLevel = mGroupHeaders.IndexOf(pSection as GroupHeader);
            if (lLevel >= 0) return lLevel;
            lLevel = mGroupFooters.IndexOf(pSection as GroupFooter);
            if (lLevel >= 0) return lLevel;
            return mGroupHeaders.Count - 1 >= 0 ? mGroupHeaders.Count - 1 : int.MaxValue;
        }

        private void AddRowToSummaries()
        {
            foreach (Summary lSummary in mSummaries)
            {
                object lValue = GetDataValue(lSummary.Box.DataField);
                if (lSummary.Box.SummaryFunc == SummaryFunc.Count)
                {
                    if (string.IsNullOrWhiteSpace(lSummary.Box.DataField) || (lValue != null && !(lValue is DBNull))) lSummary.Count++;
                    continue;
                }
                if (lValue == null || lValue is DBNull) continue;
                try
                {
                    lSummary.Sum += Convert.ToDouble(lValue, CultureInfo.CurrentCulture);
                    lSummary.Count++;
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Sections

        /// <summary>Fills a section's controls from the fields, summaries and page numbers before its Format event.</summary>
        private void Bind(Section pSection)
        {
            foreach (ARControl lControl in pSection.Controls.ToArray())
            {
                if (lControl is TextBox lBox)
                {
                    Summary lSummary = mSummaries.Find(s => s.Box == lBox);
                    if (lSummary != null)
                    {
                        // Every summary function except Count shows the plain sum here.
                        // ActiveReports, by contrast, computes averages, minimums, maximums and
                        // its other functions as named.
                        lBox.Value = lBox.SummaryFunc == SummaryFunc.Count ? (object)lSummary.Count : lSummary.Sum;
                    }
                    else if (!string.IsNullOrWhiteSpace(lBox.DataField))
                    {
                        lBox.Value = GetDataValue(lBox.DataField);
                    }
                }
                else if (lControl is ReportInfo lInfo)
                {
                    lInfo.Text = FormatReportInfo(lInfo.FormatString, Root.PageNumber, Root.PageNumber);
                }
                else if (lControl is ARTextControl lText && !string.IsNullOrWhiteSpace(lControl.DataField)
                    && (lControl.DataField.TrimStart().StartsWith("=") || mReport.Fields.Find(lControl.DataField.Trim()) != null))
                {
                    // a label bound to a name that is no field keeps its text
                    lText.Text = TextBox.FormatValue(GetDataValue(lControl.DataField), null);
                }
                else if (lControl is Picture lPicture && !string.IsNullOrWhiteSpace(lControl.DataField))
                {
                    lPicture.ImageData = GetDataValue(lControl.DataField);
                }
            }
        }

        /// <summary>Binds, formats and places one instance of a section.</summary>
        private void PrintSection(Section pSection)
        {
            if (pSection == null) return;
            if (!mIsSubReport) EnsurePage();
            Bind(pSection);
            pSection.OnFormat();
            if (!pSection.Visible) return;

            NewPage lNewPage = NewPage.None;
            if (pSection is Detail) lNewPage = ((Detail)pSection).NewPage;
            else if (pSection is GroupHeader) lNewPage = ((GroupHeader)pSection).NewPage;

            if (!mIsSubReport && (lNewPage == NewPage.Before || lNewPage == NewPage.BeforeAfter) && mPageHasBody)
            {
                mBreakPending = true;
            }
            pSection.OnBeforePrint();
            Block lBlock = Render(pSection, mIsSubReport ? 0 : mReport.PageSettings.Margins.Left);

            if (mIsSubReport)
            {
                AddBlock(mBody, lBlock, mBody.Height);
                mBody.Height += lBlock.Height;
            }
            else
            {
                Put(lBlock, pSection is GroupHeader && ((GroupHeader)pSection).GroupKeepTogether != GroupKeepTogether.None ? mDetail : null);
                if (lNewPage == NewPage.After || lNewPage == NewPage.BeforeAfter) mBreakPending = true;
            }
        }

        private static void AddBlock(Block pTarget, Block pSource, float pTop)
        {
            foreach (PageItem lItem in pSource.Items)
            {
                Shift(lItem, 0, pTop);
                pTarget.Items.Add(lItem);
            }
        }

        #endregion

        #region Pages

        private void EnsurePage()
        {
            if (mPage == null) StartPage(false);
        }

        private float PageFooterHeight => mPageFooter != null && mPageFooter.Visible ? mPageFooter.Height : 0;

        private void StartPage(bool pRepeatGroupHeaders)
        {
            PageSettings lSettings = mReport.PageSettings;
            mPage = new Page { Width = lSettings.PaperWidth, Height = lSettings.PaperHeight };
            mDocument.Pages.Add(mPage);
            mReport.PageNumber = mDocument.Pages.Count;
            mReport.OnPageStart();

            mY = lSettings.Margins.Top;
            mBodyBottom = lSettings.PaperHeight - lSettings.Margins.Bottom - PageFooterHeight;
            mPageHasBody = false;
            mBreakPending = false;

            if (mPageHeader != null)
            {
                Bind(mPageHeader);
                mPageHeader.OnFormat();
                if (mPageHeader.Visible)
                {
                    mPageHeader.OnBeforePrint();
                    Block lBlock = Render(mPageHeader, lSettings.Margins.Left);
                    Emit(lBlock, 0, float.MaxValue);
                    mY += lBlock.Height;
                }
            }

            if (pRepeatGroupHeaders)
            {
                for (int k = 0; k < mOpenGroups && k < mGroupHeaders.Count; k++)
                {
                    // a repeated group header shows again as it was last formatted (its events are not raised again)
                    GroupHeader lHeader = mGroupHeaders[k];
                    if (lHeader.RepeatStyle != RepeatStyle.OnPage || !lHeader.Visible) continue;
                    Block lBlock = Render(lHeader, lSettings.Margins.Left);
                    Emit(lBlock, 0, float.MaxValue);
                    mY += lBlock.Height;
                }
            }
        }

        /// <summary>Ends the current page with its page footer; pIsLast tells the footer it is the last page.</summary>
        private void ClosePage(bool pIsLast)
        {
            if (mPageFooter == null) return;
            float lReserved = mBodyBottom;
            Bind(mPageFooter);
            foreach (ARControl lControl in mPageFooter.Controls.ToArray())
            {
                if (lControl is ReportInfo lInfo)
                {
                    lInfo.Text = FormatReportInfo(lInfo.FormatString, mReport.PageNumber, pIsLast ? mReport.PageNumber : mReport.PageNumber + 1);
                }
            }
            mPageFooter.OnFormat();
            if (!mPageFooter.Visible) return;
            mPageFooter.OnBeforePrint();
            Block lBlock = Render(mPageFooter, mReport.PageSettings.Margins.Left);
            mY = lReserved;
            Emit(lBlock, 0, float.MaxValue);
        }

        private void NewPageFromOverflow()
        {
            ClosePage(false);
            StartPage(true);
        }

        /// <summary>Places a block on the pages: on this page if it fits, else on a new page, split over pages if it is taller than one.</summary>
        private void Put(Block pBlock, Section pKeepWith)
        {
            if (mBreakPending)
            {
                ClosePage(false);
                StartPage(false);
            }

            List<float> lBreaks = new List<float>(pBlock.Breaks);
            lBreaks.Sort();
            float lStart = 0;
            foreach (float lBreak in lBreaks)
            {
                PutPart(pBlock, lStart, lBreak, null);
                ClosePage(false);
                StartPage(false);
                lStart = lBreak;
            }
            PutPart(pBlock, lStart, pBlock.Height, pKeepWith);
            mPageHasBody = true;
        }

        private void PutPart(Block pBlock, float pStart, float pEnd, Section pKeepWith)
        {
            float lFullPage = mReport.PageSettings.PaperHeight - mReport.PageSettings.Margins.Top - mReport.PageSettings.Margins.Bottom - PageFooterHeight;
            float lKeepHeight = pKeepWith != null && pKeepWith.Visible ? pKeepWith.Height : 0;
            float lStart = pStart;
            while (true)
            {
                float lAvailable = mBodyBottom - mY;
                float lLeft = pEnd - lStart;
                if (lLeft + lKeepHeight <= lAvailable + Epsilon || (lLeft <= lAvailable + Epsilon && !mPageHasBody))
                {
                    Emit(pBlock, lStart, pEnd);
                    mY += lLeft;
                    return;
                }
                if (mPageHasBody && lLeft <= lFullPage + Epsilon)
                {
                    NewPageFromOverflow();
                    continue;
                }

                // taller than a page: cut it before the first item that does not fit
                float lCut = lStart + lAvailable;
                foreach (PageItem lItem in pBlock.Items)
                {
                    float lTop = lItem.Bounds.Top;
                    if (lTop >= lStart - Epsilon && lTop < lCut && lItem.Bounds.Bottom > lCut + Epsilon && lTop > lStart + Epsilon)
                    {
                        lCut = Math.Min(lCut, lTop);
                    }
                }
                if (lCut <= lStart + Epsilon)
                {
                    if (mPageHasBody)
                    {
                        NewPageFromOverflow();
                        continue;
                    }
                    if (lAvailable <= 0.05f)
                    {
                        // no room left at all on an empty page: let the rest overflow it
                        Emit(pBlock, lStart, pEnd);
                        mY += lLeft;
                        return;
                    }
                    lCut = lStart + lAvailable;
                }
                Emit(pBlock, lStart, lCut);
                mPageHasBody = true;
                lStart = lCut;
                NewPageFromOverflow();
            }
        }

        /// <summary>Copies the items of a block that start within [pStart, pEnd) onto the page at the current position.</summary>
        private void Emit(Block pBlock, float pStart, float pEnd)
        {
            bool lLast = pEnd >= pBlock.Height - Epsilon;
            foreach (PageItem lItem in pBlock.Items)
            {
                float lTop = lItem.Bounds.Top;
                if ((lTop >= pStart - Epsilon || pStart <= 0) && (lTop < pEnd - Epsilon || lLast))
                {
                    Shift(lItem, 0, mY - pStart);
                    mPage.Items.Add(lItem);
                }
            }
        }

        private static void Shift(PageItem pItem, float pX, float pY)
        {
            RectangleF lBounds = pItem.Bounds;
            lBounds.Offset(pX, pY);
            pItem.Bounds = lBounds;
            if (pItem is LineItem lLine)
            {
                lLine.Start = new PointF(lLine.Start.X + pX, lLine.Start.Y + pY);
                lLine.End = new PointF(lLine.End.X + pX, lLine.End.Y + pY);
            }
        }

        private static string FormatReportInfo(string pFormat, int pPageNumber, int pPageCount)
        {
            if (string.IsNullOrEmpty(pFormat)) return "";
            DateTime lNow = DateTime.Now;
            return Regex.Replace(pFormat, @"\{(\w+)(?::([^}]*))?\}", m =>
            {
                switch (m.Groups[1].Value)
                {
                    case "PageNumber": return pPageNumber.ToString(CultureInfo.CurrentCulture);
                    case "PageCount": return pPageCount.ToString(CultureInfo.CurrentCulture);
                    case "RunDateTime":
                        string lFormat = m.Groups[2].Success ? m.Groups[2].Value.Trim() : "";
                        return lFormat.Length > 0 ? lNow.ToString(lFormat, CultureInfo.CurrentCulture) : lNow.ToString(CultureInfo.CurrentCulture);
                    default: return m.Value;
                }
            });
        }

        #endregion

        #region Rendering

        /// <summary>Lays a section's visible controls out: text that grows or shrinks and subreports move the controls below them.</summary>
        private Block Render(Section pSection, float pLeft)
        {
            Block lBlock = new Block();
            ARControl[] lControls = pSection.Controls.ToArray();
            float[] lGrowth = new float[lControls.Length];
            Block[] lSubBlocks = new Block[lControls.Length];

            for (int i = 0; i < lControls.Length; i++)
            {
                ARControl lControl = lControls[i];
                if (!lControl.Visible) continue;
                if (lControl is SubReport lSub)
                {
                    lSubBlocks[i] = RunSubReport(lSub);
                    float lNeeded = lSubBlocks[i].Height;
                    if ((lNeeded > lSub.Height && lSub.CanGrow) || (lNeeded < lSub.Height && lSub.CanShrink)) lGrowth[i] = lNeeded - lSub.Height;
                }
                else if (lControl is ARTextControl lText)
                {
                    bool lGrows = lText.Grows;
                    if (!lGrows && !lText.CanShrink) continue;
                    float lNeeded = MeasureText(GetText(lText), EffectiveFont(lText.StyleMap), lText.Width, lText.Padding, lText.WordWrap);
                    if ((lNeeded > lText.Height && lGrows) || (lNeeded < lText.Height && lText.CanShrink)) lGrowth[i] = lNeeded - lText.Height;
                }
                else if (lControl is RichTextBox lRich)
                {
                    if (!lRich.CanGrow && !lRich.CanShrink) continue;
                    float lNeeded = MeasureText(GetRichText(lRich), lRich.Font, lRich.Width, PaddingEx.Empty, lRich.Multiline);
                    if ((lNeeded > lRich.Height && lRich.CanGrow) || (lNeeded < lRich.Height && lRich.CanShrink)) lGrowth[i] = lNeeded - lRich.Height;
                }
            }

            // a control moves by the largest shift-plus-growth of the controls above it
            int[] lOrder = new int[lControls.Length];
            for (int i = 0; i < lOrder.Length; i++) lOrder[i] = i;
            Array.Sort(lOrder, (a, b) => lControls[a].Top.CompareTo(lControls[b].Top));
            float[] lShift = new float[lControls.Length];
            float[] lTops = new float[lControls.Length];
            float lBottom = 0;
            foreach (int i in lOrder)
            {
                bool lAny = false;
                foreach (int j in lOrder)
                {
                    if (j == i || lControls[j].Top + lControls[j].Height > lControls[i].Top + Epsilon || lControls[j].Top >= lControls[i].Top + Epsilon) continue;
                    float lMove = lShift[j] + lGrowth[j];
                    if (!lAny || lMove > lShift[i]) lShift[i] = lMove;
                    lAny = true;
                }
                lTops[i] = lControls[i].Top + lShift[i];
                if (lControls[i].Visible) lBottom = Math.Max(lBottom, lTops[i] + lControls[i].Height + lGrowth[i]);
            }

            float lHeight = pSection.Height;
            if (pSection.CanGrow && lBottom > lHeight) lHeight = lBottom;
            if (pSection.CanShrink && lBottom < lHeight) lHeight = lBottom;
            lBlock.Height = Math.Max(0, lHeight);

            if (pSection.BackColor.A != 0 && lBlock.Height > 0)
            {
                lBlock.Items.Add(new BoxItem { Bounds = new RectangleF(pLeft, 0, mReport.PrintWidth, lBlock.Height), BackColor = pSection.BackColor, LineColor = System.Drawing.Color.Transparent, LineWeight = 0 });
            }

            for (int i = 0; i < lControls.Length; i++)
            {
                ARControl lControl = lControls[i];
                if (!lControl.Visible) continue;
                RectangleF lBounds = new RectangleF(pLeft + lControl.Left, lTops[i], lControl.Width, Math.Max(0, lControl.Height + lGrowth[i]));
                RenderControl(lControl, lBounds, lSubBlocks[i], lBlock, lHeight - pSection.Height, pSection);
            }
            return lBlock;
        }

        private void RenderControl(ARControl pControl, RectangleF pBounds, Block pSubBlock, Block pBlock, float pSectionGrowth, Section pSection)
        {
            // cross-section lines and boxes of a page header reach down into the page footer; elsewhere they end with their section
            float lCrossBottom = pSection is PageHeader && !mIsSubReport
                ? mBodyBottom - mReport.PageSettings.Margins.Top + Math.Min((pControl as CrossSectionLine)?.Bottom ?? 0, PageFooterHeight)
                : pBounds.Y + Math.Max(pBounds.Height, 0) + pSectionGrowth;
            switch (pControl)
            {
                case SubReport _:
                    if (pSubBlock == null) return;
                    foreach (PageItem lItem in pSubBlock.Items)
                    {
                        Shift(lItem, pBounds.X, pBounds.Y);
                        pBlock.Items.Add(lItem);
                    }
                    return;
                case PageBreak lBreak:
                    if (lBreak.Enabled) pBlock.Breaks.Add(pBounds.Y);
                    return;
                case ARTextControl lText:
                    if (pBounds.Width <= Epsilon || pBounds.Height <= Epsilon) return;
                    StyleMap lStyle = EffectiveStyle(lText.StyleMap);
                    if (lText.BackColor.A != 0) pBlock.Items.Add(new BoxItem { Bounds = pBounds, BackColor = lText.BackColor, LineColor = System.Drawing.Color.Transparent, LineWeight = 0 });
                    System.Drawing.Font lFont = EffectiveFont(lText.StyleMap);
                    if (lText.ShrinkToFit) lFont = ShrinkFont(GetText(lText), lFont, pBounds, lText.Padding, lText.WordWrap);
                    TextItem lTextItem = new TextItem
                    {
                        Bounds = Pad(pBounds, lText.Padding),
                        Text = GetText(lText),
                        Font = lFont,
                        ForeColor = lStyle.GetColor("color", System.Drawing.Color.Black),
                        Alignment = lStyle.GetAlignment() == TextAlignment.General ? TextAlignment.Left : lStyle.GetAlignment(),
                        VerticalAlignment = lStyle.GetVerticalAlignment(),
                        WordWrap = lText.WordWrap
                    };
                    pBlock.Items.Add(lTextItem);
                    if (pControl is ReportInfo lInfo && (lInfo.FormatString ?? "").Contains("{PageCount}") && !mIsSubReport)
                    {
                        mPageNumberItems.Add(new PageNumberItem { Item = lTextItem, FormatString = lInfo.FormatString, PageNumber = mReport.PageNumber });
                    }
                    return;
                case RichTextBox lRich:
                    if (pBounds.Width <= Epsilon || pBounds.Height <= Epsilon) return;
                    if (lRich.BackColor.A != 0) pBlock.Items.Add(new BoxItem { Bounds = pBounds, BackColor = lRich.BackColor, LineColor = System.Drawing.Color.Transparent, LineWeight = 0 });
                    // The rich text is drawn as plain text in one font, colour and alignment.
                    // ActiveReports, by contrast, keeps the rich text's own formatting.
                    pBlock.Items.Add(new TextItem
                    {
                        Bounds = pBounds,
                        Text = GetRichText(lRich),
                        Font = lRich.Font,
                        ForeColor = lRich.ForeColor,
                        Alignment = lRich.SelectionAlignment == TextAlignment.General ? TextAlignment.Left : lRich.SelectionAlignment,
                        WordWrap = lRich.Multiline
                    });
                    return;
                case Line lLine:
                    if (lLine.LineStyle == LineStyle.Transparent) return;
                    float lDy = lLine.AnchorBottom ? 0 : pBounds.Y - lLine.Top;
                    PointF lStart = new PointF(pBounds.X - lLine.Left + lLine.X1, lLine.Y1 + lDy);
                    PointF lEnd = new PointF(pBounds.X - lLine.Left + lLine.X2, lLine.Y2 + lDy);
                    if (lLine.AnchorBottom)
                    {
                        // anchored to the section's bottom: a horizontal line moves down with it, others stretch their lower end
                        if (Math.Abs(lEnd.Y - lStart.Y) < Epsilon) { lStart.Y += pSectionGrowth; lEnd.Y += pSectionGrowth; }
                        else if (lEnd.Y > lStart.Y) lEnd.Y += pSectionGrowth;
                        else lStart.Y += pSectionGrowth;
                    }
                    pBlock.Items.Add(new LineItem
                    {
                        Bounds = RectangleF.FromLTRB(Math.Min(lStart.X, lEnd.X), Math.Min(lStart.Y, lEnd.Y), Math.Max(lStart.X, lEnd.X), Math.Max(lStart.Y, lEnd.Y)),
                        Start = lStart,
                        End = lEnd,
                        LineColor = lLine.LineColor,
                        LineWeight = lLine.LineWeight
                    });
                    return;
                case Shape lShape:
                    pBlock.Items.Add(new BoxItem
                    {
                        Bounds = pBounds,
                        BackColor = lShape.BackColor,
                        LineColor = lShape.LineStyle == LineStyle.Transparent ? System.Drawing.Color.Transparent : lShape.LineColor,
                        LineWeight = lShape.LineWeight
                    });
                    return;
                case CrossSectionLine lCrossLine:
                    pBlock.Items.Add(new LineItem
                    {
                        Bounds = RectangleF.FromLTRB(pBounds.X, pBounds.Y, pBounds.X, lCrossBottom),
                        Start = new PointF(pBounds.X, pBounds.Y),
                        End = new PointF(pBounds.X, lCrossBottom),
                        LineColor = lCrossLine.LineColor,
                        LineWeight = lCrossLine.LineWeight
                    });
                    return;
                case CrossSectionBox lCrossBox:
                    // The box's border is always black with a weight of 1, whatever line settings
                    // the control has. ActiveReports, by contrast, draws a cross-section box with
                    // its own line colour, weight and style.
                    pBlock.Items.Add(new BoxItem { Bounds = RectangleF.FromLTRB(pBounds.X, pBounds.Y, pBounds.Right, lCrossBottom), BackColor = lCrossBox.BackColor, LineColor = System.Drawing.Color.Black, LineWeight = 1f });
                    return;
                case Picture lPicture:
                    if (lPicture.BackColor.A != 0) pBlock.Items.Add(new BoxItem { Bounds = pBounds, BackColor = lPicture.BackColor, LineColor = System.Drawing.Color.Transparent, LineWeight = 0 });
                    System.Drawing.Image lImage = lPicture.Image ?? ToImage(lPicture.ImageData);
                    if (lImage != null) pBlock.Items.Add(new ImageItem { Bounds = pBounds, Image = lImage });
                    return;
            }
        }

        private Block RunSubReport(SubReport pSubReport)
        {
            SectionReport lReport = pSubReport.Report;
            if (lReport == null) return new Block();
            lReport.ParentReport = mReport;
            lReport.PageNumber = Root.PageNumber;
            return new ReportEngine(lReport, this).RunBody();
        }

        private static System.Drawing.Image ToImage(object pData)
        {
            try
            {
                if (pData is System.Drawing.Image lImage) return lImage;
                if (pData is byte[] lBytes && lBytes.Length > 0) return System.Drawing.Image.FromStream(new MemoryStream(lBytes));
                if (pData is Stream lStream) return System.Drawing.Image.FromStream(lStream);
                if (pData is string lPath && File.Exists(lPath)) return System.Drawing.Image.FromFile(lPath);
            }
            catch (Exception)
            {
            }
            return null;
        }

        private static RectangleF Pad(RectangleF pBounds, PaddingEx pPadding)
        {
            float lLeft = pPadding.Left / 72f, lTop = pPadding.Top / 72f, lRight = pPadding.Right / 72f, lBottom = pPadding.Bottom / 72f;
            return new RectangleF(pBounds.X + lLeft, pBounds.Y + lTop, Math.Max(0, pBounds.Width - lLeft - lRight), Math.Max(0, pBounds.Height - lTop - lBottom));
        }

        private static string GetText(ARTextControl pControl)
        {
            return pControl.Text ?? "";
        }

        /// <summary>A rich text box's plain text; with AutoReplaceFields its [!Field] marks hold the fields' values.</summary>
        private string GetRichText(RichTextBox pControl)
        {
            string lText = pControl.Text ?? "";
            if (pControl.MaxLength > 0 && lText.Length > pControl.MaxLength) lText = lText.Substring(0, pControl.MaxLength);
            if (!pControl.AutoReplaceFields) return lText;
            return Regex.Replace(lText, @"\[!([^\]]+)\]", m => TextBox.FormatValue(GetDataValue(m.Groups[1].Value), null));
        }

        #endregion

        #region Styles and measuring

        private static readonly Dictionary<string, System.Drawing.Font> sFonts = new Dictionary<string, System.Drawing.Font>();
        private static Graphics sGraphics;

        /// <summary>A graphics to measure text with (used under the sFonts lock).</summary>
        private static Graphics Measurer
        {
            get
            {
                if (sGraphics == null)
                {
                    sGraphics = Graphics.FromImage(new Bitmap(1, 1));
                    sGraphics.PageUnit = GraphicsUnit.Pixel;
                }
                return sGraphics;
            }
        }

        private StyleMap EffectiveStyle(StyleMap pStyle)
        {
            StyleMap lStyle = new StyleMap();
            if (mNormalStyle != null) lStyle.Merge(mNormalStyle);
            lStyle.Merge(pStyle);
            return lStyle;
        }

        /// <summary>The control's font over the report's Normal style (one Font object per style).</summary>
        private System.Drawing.Font EffectiveFont(StyleMap pStyle)
        {
            StyleMap lStyle = EffectiveStyle(pStyle);
            string lKey = lStyle["font-family"] + "|" + lStyle["font-size"] + "|" + lStyle["font-weight"] + "|" + lStyle["font-style"] + "|" + lStyle["text-decoration"];
            lock (sFonts)
            {
                if (!sFonts.TryGetValue(lKey, out System.Drawing.Font lFont))
                {
                    lFont = lStyle.GetFont();
                    sFonts[lKey] = lFont;
                }
                return lFont;
            }
        }

        /// <summary>The font made smaller (down to 4 pt) until the text fits its box.</summary>
        private static System.Drawing.Font ShrinkFont(string pText, System.Drawing.Font pFont, RectangleF pBounds, PaddingEx pPadding, bool pWordWrap)
        {
            System.Drawing.Font lFont = pFont;
            while (lFont.SizeInPoints > 4f && (MeasureText(pText, lFont, pBounds.Width, pPadding, pWordWrap) > pBounds.Height + Epsilon
                || (!pWordWrap && MeasureWidth(pText, lFont) > pBounds.Width - (pPadding.Left + pPadding.Right) / 72f)))
            {
                lFont = new System.Drawing.Font(pFont.FontFamily, lFont.SizeInPoints - 0.5f, pFont.Style, GraphicsUnit.Point);
            }
            return lFont;
        }

        private static float MeasureWidth(string pText, System.Drawing.Font pFont)
        {
            lock (sFonts)
            {
                return Measurer.MeasureString(pText ?? "", pFont).Width / Measurer.DpiX;
            }
        }

        /// <summary>The height in inches a text needs in a box of the given width.</summary>
        internal static float MeasureText(string pText, System.Drawing.Font pFont, float pWidth, PaddingEx pPadding, bool pWordWrap)
        {
            float lPadding = (pPadding.Top + pPadding.Bottom) / 72f;
            if (string.IsNullOrEmpty(pText)) return 0;
            float lWidth = Math.Max(0.01f, pWidth - (pPadding.Left + pPadding.Right) / 72f);
            lock (sFonts)
            {
                using (StringFormat lFormat = new StringFormat())
                {
                    if (!pWordWrap) lFormat.FormatFlags |= StringFormatFlags.NoWrap;
                    SizeF lSize = Measurer.MeasureString(pText, pFont, new SizeF(lWidth * Measurer.DpiX, 1000000f), lFormat);
                    return lSize.Height / Measurer.DpiY + lPadding;
                }
            }
        }

        #endregion
    }
}
