/*
 * Lays out the per-item detail section of a cutting list from a settings string. GetSubReportsData
 * parses that string into a table of rows (Type, Level, Show side, font size), sorts it, and marks
 * later rows that share a level and side with an earlier one. SetSubReports walks that table and
 * places one control per row in a left/right/full-width column grid beside a sketch, with
 * separator lines where the level changes. It then passes each subreport's final width to its
 * report object. SetSubReports reads NumLevels, which SetSketchFix computes from DtSubReportsData,
 * so the level count matches the current data only if SetSketchFix ran first. The note helpers
 * fill and query dictionaries keyed by composite strings such as "PnID_BrSt".
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;

using GrapeCity.ActiveReports.SectionReportModel;

using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    public partial class RptCuttingList : RptMain
    {
        #region SubReportsData Methods

        /// <summary>
        /// With pOnlyTop true, the method only moves imgSketch vertically, and only when there is
        /// more than one level; with pOnlyTop true and a single level it changes nothing. With
        /// pOnlyTop false it runs the full layout pass over DtSubReportsData.
        /// </summary>
        private void SetSubReports(bool pOnlyTop = false)
        {
            if (Utils.Utils.IsEmpty(DtSubReportsData))
                return;

            // The sketch setting is matched as "NoShow", by a "Left"/"Right" prefix for the
            // horizontal side, and by a "Top"/"Bottom" suffix for vertical placement.
            string mSketchPosition = Utils.Utils.ToStr(Settings.Get("SketchPos", SettingType.Variable));

            // mYStart is a running cursor: it starts 1 mm below the item text box and is moved to
            // the top of each control as that control is placed.
            float mYStart = txtItem.Top + txtItem.Height + Utils.Utils.MmToInches(1);
            // Each column's last top and last height are tracked separately, so a control placed
            // beside another lines up with its own column.
            float mYLeftLast = mYStart;
            float mYRightLast = mYStart;
            float mHeightPrev = 0;
            float mLeftSpacePrev = 0;
            float mRightSpacePrev = 0;
            // An empty mCmbPosPrev marks that no visible control has been placed yet, and
            // mLevelPrev of -1 makes the first row count as a level change.
            string mCmbPosPrev = "";
            string mCmbPos = "";
            int mLevelPrev = -1;

            int mNumLines = 0;
            ARControl mLineItem = null;

            bool mHasLine = false;

            imgSketch.Width = Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchWidth", SettingType.Variable)));
            // Example: with PrintWidth 7.5 and a 2-wide sketch, mWidthFull is 5.5 less 6 mm, and
            // each column gets half of that. With "NoShow" the sketch width is not subtracted.
            float mWidthFull = PrintWidth - (mSketchPosition.Equals("NoShow") ? 0 : imgSketch.Width) - Utils.Utils.MmToInches(6);
            float mWidthHalf = mWidthFull / 2;
            float mHGap = Utils.Utils.MmToInches(1);
            float mMarginGap = Utils.Utils.MmToInches(2);

            if (pOnlyTop)
            {
                if (this.NumLevels > 1)
                {
                    imgSketch.Height = mSketchPosition.Equals("NoShow") ? 0 : Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchHeight", SettingType.Variable)));
                    // A "Top" suffix puts the sketch just under the item text and "Bottom" puts it
                    // 1 mm above the section bottom. Any other value centres it vertically, but
                    // never less than 0.5 cm from the top.
                    if (mSketchPosition.EndsWith("Top"))
                        imgSketch.Top = txtItem.Top + txtItem.Height + Utils.Utils.MmToInches(1);
                    else if (mSketchPosition.EndsWith("Bottom"))
                        imgSketch.Top = detail.Height - imgSketch.Height - Utils.Utils.MmToInches(1);
                    else
                        imgSketch.Top = Math.Max(detail.Height / 2 - imgSketch.Height / 2, Utils.Utils.CmToInches(0.5F));
                    // Returning here skips all column layout; this branch only repositions the
                    // sketch.
                    return;
                }
            }
            else
            {
                // Six separator lines are available. Each starts at full print width and half a
                // millimetre high, and the loop below assigns them in order at each level break.
                lineItemTmp1.Height = Utils.Utils.MmToInches(0.5F);
                lineItemTmp2.Height = Utils.Utils.MmToInches(0.5F);
                lineItemTmp3.Height = Utils.Utils.MmToInches(0.5F);
                lineItemTmp4.Height = Utils.Utils.MmToInches(0.5F);
                lineItemTmp5.Height = Utils.Utils.MmToInches(0.5F);
                lineItemTmp6.Height = Utils.Utils.MmToInches(0.5F);

                lineItemTmp1.Visible = true;
                lineItemTmp2.Visible = true;
                lineItemTmp3.Visible = true;
                lineItemTmp4.Visible = true;
                lineItemTmp5.Visible = true;
                lineItemTmp6.Visible = true;

                lineItemTmp1.Width = PrintWidth;
                lineItemTmp2.Width = PrintWidth;
                lineItemTmp3.Width = PrintWidth;
                lineItemTmp4.Width = PrintWidth;
                lineItemTmp5.Width = PrintWidth;
                lineItemTmp6.Width = PrintWidth;

                // The sketch sits against the right edge for a "Right…" setting, otherwise at the
                // 2 mm left margin.
                imgSketch.Left = mSketchPosition.StartsWith("Right") ? PrintWidth - imgSketch.Width : mMarginGap;
                imgSketch.Top = mYStart;

                // With several levels the static sketch image is shown and the sketch subreport
                // collapses to zero size. With one level the subreport takes the image's place at
                // the configured size.
                if (NumLevels > 1)
                {
                    imgSketch.Visible = true;
                    subRptSketch.Visible = false;
                    subRptSketch.Height = 0;
                    subRptSketch.Top = 0;
                    subRptSketch.Width = 0;
                }
                else
                {
                    imgSketch.Visible = false;
                    subRptSketch.Visible = true;
                    subRptSketch.Left = mSketchPosition.StartsWith("Right") ? PrintWidth - imgSketch.Width : mMarginGap;
                    subRptSketch.Top = mYStart;
                    subRptSketch.Width = Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchWidth", SettingType.Variable)));
                    subRptSketch.Height = mSketchPosition.Equals("NoShow") ? 0 : Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchHeight", SettingType.Variable)));
                }

                ARControl mCurrControl = null;

                // Rows arrive sorted by Level and then Show, so within a level "All" rows come
                // before "Left", "NoShow" and "Right" rows.
                foreach (DataRow mRow in DtSubReportsData.Rows)
                {
                    mHasLine = false;

                    mCmbPos = Utils.Utils.ToStr(mRow["Show"]);
                    // Each row's Type is expected to be one that GetControlByType maps to a
                    // control, because the result is used directly.
                    mCurrControl = GetControlByType(Utils.Utils.ToStr(mRow["Type"]));
                    // An "All" row spans both half-widths; "Left" and "Right" rows take one half.
                    mCurrControl.Width = mCmbPos == "All" ? mWidthHalf * 2 : mWidthHalf;

                    // Example: with the sketch on the left, a "Right" control starts at sketch
                    // width + 2 mm margin + 2 mm margin + half width + 1 mm gap. A "Left" control
                    // starts at sketch width + 2 mm + 2 mm.
                    mCurrControl.Left = (mSketchPosition.StartsWith("Left") ? imgSketch.Width + mMarginGap : 0) +
                        (mCmbPos == "Right" ? mMarginGap + mWidthHalf + mHGap : mMarginGap);

                    // Rows with a RelType share their level and side with an earlier row (set in
                    // GetSubReportsData). These rows and "NoShow" rows collapse to zero height at
                    // the origin and do not move any layout state.
                    if (mCmbPos.Equals("NoShow") || !Utils.Utils.IsEmpty(Utils.Utils.ToStr(mRow["RelType"])))
                    {
                        mCurrControl.Visible = false;
                        mCurrControl.Height = 0;
                        mCurrControl.Location = new System.Drawing.PointF(0, 0);
                    }
                    else
                    {
                        // A row goes below the previous control if either row is "All", the side
                        // repeats, or the level changes. Otherwise it is the other side at the
                        // same level and starts level with its column's last top.
                        if (mCmbPos == "All" || mCmbPosPrev == "All" || mCmbPos == mCmbPosPrev || Utils.Utils.ToInt(mRow["Level"], -1, true) != mLevelPrev)
                        {
                            // The first visible control starts at the initial cursor, because
                            // mHeightPrev is still 0.
                            if (Utils.Utils.IsEmpty(mCmbPosPrev))
                                mCurrControl.Top = mYStart + mHeightPrev;
                            else
                            {
                                // Same side, same level, neither full width: the control stacks
                                // under the last control in its own column, using that column's
                                // last height.
                                if (mCmbPos != "All" && mCmbPosPrev != "All" && Utils.Utils.ToInt(mRow["Level"], -1, true) == mLevelPrev)
                                    mCurrControl.Top = (mCmbPos.Equals("Left") ? mYLeftLast : mYRightLast) + (mCmbPos.Equals("Left") ? mLeftSpacePrev : mRightSpacePrev);
                                else
                                {
                                    // A level change or a full-width row on either side gets a
                                    // separator line between the previous control and this one.
                                    mHasLine = true;

                                    if (mNumLines == 0)
                                        mLineItem = lineItemTmp1;
                                    else if (mNumLines == 1)
                                        mLineItem = lineItemTmp2;
                                    else if (mNumLines == 2)
                                        mLineItem = lineItemTmp3;
                                    else if (mNumLines == 3)
                                        mLineItem = lineItemTmp4;
                                    else if (mNumLines == 4)
                                        mLineItem = lineItemTmp5;
                                    else if (mNumLines == 5)
                                        mLineItem = lineItemTmp6;

                                    mNumLines++;

                                    if (mLineItem != null)
                                    {
                                        // The line sits at the bottom of the last placed control
                                        // (its top plus its height), and the new control starts
                                        // directly under the line. The position uses only that
                                        // last control's height, not the taller of the two
                                        // columns.
                                        mLineItem.Top = mYStart + mHeightPrev;
                                        mCurrControl.Top = mLineItem.Top + mLineItem.Height;
                                    }
                                }
                            }
                        }
                        else
                            mCurrControl.Top = mCmbPos.Equals("Left") ? mYLeftLast : mYRightLast;


                        // After a separator both columns restart at the new control, so the next
                        // opposite-side control at that level aligns with it. Example: Left A at
                        // Y0 (height 0.5), then Right B at the same level, gives B top Y0. A
                        // following "All" row C then gets a line at Y0 + B's height.
                        mCmbPosPrev = mCmbPos;
                        mHeightPrev = mCurrControl.Height;
                        mLeftSpacePrev = mHasLine ? mHeightPrev : mCmbPos.Equals("Left") ? mCurrControl.Height : mLeftSpacePrev;
                        mRightSpacePrev = mHasLine ? mHeightPrev : mCmbPos.Equals("Right") ? mCurrControl.Height : mRightSpacePrev;
                        mYStart = mCurrControl.Top;
                        mYLeftLast = mCmbPos.Equals("Left") || mHasLine ? mCurrControl.Top : mYLeftLast;
                        mYRightLast = mHasLine || mCmbPos.Equals("Right") ? mCurrControl.Top : mYRightLast;
                        // Level is read with -1 as the fallback passed to ToInt, the same way as
                        // in the comparisons above.
                        mLevelPrev = Utils.Utils.ToInt(mRow["Level"], -1, true);
                    }


                    // Font setup runs for every row, hidden ones included. A size of 8 (also the
                    // fallback) reuses the shared LblDataFont; any other size creates a new
                    // regular font in AppSettings.FontName at that size.
                    if (Utils.Utils.ToStr(mRow["Type"], "").Equals("Description"))
                            txtPosDescription.Font = Utils.Utils.ToFloat(mRow["FontSize"], 8) != 8 ?
                                    new System.Drawing.Font(AppSettings.FontName, Utils.Utils.ToFloat(mRow["FontSize"], 8), System.Drawing.FontStyle.Regular) :
                                        LblDataFont;
                    else if (Utils.Utils.ToStr(mRow["Type"], "").Equals("Note"))
                    {
                            // A "Note" row's size applies to both the position notes and the
                            // txtPnNotes text box.
                            txtPosNotes.Font = Utils.Utils.ToFloat(mRow["FontSize"], 8) != 8 ?
                                    new System.Drawing.Font(AppSettings.FontName, Utils.Utils.ToFloat(mRow["FontSize"], 8), System.Drawing.FontStyle.Regular) :
                                        LblDataFont;

                            txtPnNotes.Font = Utils.Utils.ToFloat(mRow["FontSize"], 8) != 8 ?
                                    new System.Drawing.Font(AppSettings.FontName, Utils.Utils.ToFloat(mRow["FontSize"], 8), System.Drawing.FontStyle.Regular) :
                                        LblDataFont;
                    }
                }

                //Sketch
                txtSketchFix.Location = new PointF((mSketchPosition.StartsWith("Left") ? imgSketch.Width + mMarginGap : 0) +
                    (mCmbPos == "Right" ? mMarginGap + mWidthHalf + mHGap : mMarginGap), mYStart + mHeightPrev);
                // txtSketchFix, positioned just above, starts at the bottom of the last placed
                // control and takes its left offset from the last row's side; it spans both
                // columns.
                txtSketchFix.Width = mWidthHalf * 2;


                // lineItem goes below whichever column top is lower, plus half of the last placed
                // control's height.
                lineItem.Top = (mYLeftLast > mYRightLast ? mYLeftLast : mYRightLast) + mHeightPrev / 2;
                
                
                // Each report object that exists is handed its control's width after layout,
                // through PrintWidthChanged; null reports are skipped.
                if (this.SubRptSketch != null)
                    this.SubRptSketch.PrintWidthChanged(subRptSketch.Width);

                if (this.SubRptProfiles != null)
                    this.SubRptProfiles.PrintWidthChanged(subRptProfiles.Width);

                if (this.SubRptFillings != null)
                    this.SubRptFillings.PrintWidthChanged(subRptFillings.Width);

                if (this.SubRptFittings != null)
                    this.SubRptFittings.PrintWidthChanged(subRptFittings.Width);

                if (this.SubRptFittingsSubGroups != null)
                    this.SubRptFittingsSubGroups.PrintWidthChanged(subRptFittingsSubGroups.Width);

                if (this.SubRptRollersSubGroups != null)
                    this.SubRptRollersSubGroups.PrintWidthChanged(subRptRollersSubGroups.Width);

                if (this.SubRptFittingsConfigs != null)
                    this.SubRptFittingsConfigs.PrintWidthChanged(subRptFittingsConfigs.Width);

                if (this.SubRptGaskets != null)
                    this.SubRptGaskets.PrintWidthChanged(subRptGaskets.Width);

                if (this.SubRptEquipments != null)
                    this.SubRptEquipments.PrintWidthChanged(subRptEquipments.Width);

                if (this.SubRptJoints != null)
                    this.SubRptJoints.PrintWidthChanged(subRptJoints.Width);
              
                if (this.SubRptRollers != null)
                    this.SubRptRollers.PrintWidthChanged(subRptRollers.Width);

                if (this.SubRptRollersConfigs != null)
                    this.SubRptRollersConfigs.PrintWidthChanged(subRptRollersConfigs.Width);

                if (this.SubRptSills != null)
                    this.SubRptSills.PrintWidthChanged(subRptSills.Width);

                if (this.SubRptZaluzine != null)
                    this.SubRptZaluzine.PrintWidthChanged(subRptZaluzine.Width);

                if (this.SubRptReinforcements != null)
                    this.SubRptReinforcements.PrintWidthChanged(subRptReinforcements.Width);

                if (this.SubRptItemBarcode != null)
                    this.SubRptItemBarcode.PrintWidthChanged(subRptItemBarcode.Width);

                // Grouped subreports are keyed by type name. Only keys that GetControlByType
                // resolves to a SubReport control pass on a width; unknown keys (null) and the
                // text-box types fail the pattern match and are skipped.
                if (!Utils.Utils.IsEmpty(this.SubReportGroups))
                {
                    foreach (KeyValuePair<string, RptMain> mKV in this.SubReportGroups)
                    {
                        if (mKV.Value != null)
                        {
                            if (GetControlByType(mKV.Key) is GrapeCity.ActiveReports.SectionReportModel.SubReport mSubRpt)
                                mKV.Value.PrintWidthChanged(mSubRpt.Width);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SetSketchFix recomputes NumLevels from the current data and toggles between the sketch
        /// image and the sketch subreport. It uses the same rules as SetSubReports, with a fixed 2
        /// mm left margin. It does not set imgSketch.Width, so a right-side placement uses whatever
        /// width the image already has.
        /// </summary>
        private void SetSketchFix()
        {
            string mSketchPosition = Utils.Utils.ToStr(Settings.Get("SketchPos", SettingType.Variable));
            float mYStart = txtItem.Top + txtItem.Height + Utils.Utils.MmToInches(1);

            NumLevels = GetSubReportsDataLevelCount(DtSubReportsData);
            if (NumLevels > 1)
            {
                imgSketch.Visible = true;
                subRptSketch.Visible = false;
                subRptSketch.Height = 0;
                subRptSketch.Top = 0;
                subRptSketch.Width = 0;
            }
            else
            {
                imgSketch.Visible = false;
                subRptSketch.Visible = true;
                subRptSketch.Left = mSketchPosition.StartsWith("Right") ? PrintWidth - imgSketch.Width : Utils.Utils.MmToInches(2F);
                subRptSketch.Top = mYStart;
                subRptSketch.Width = Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchWidth", SettingType.Variable)));
                subRptSketch.Height = mSketchPosition.Equals("NoShow") ? 0 : Utils.Utils.MmToInches(Utils.Utils.ToFloat(Settings.Get("SketchHeight", SettingType.Variable)));
            }
        }

        /// <summary>
        /// Maps a row Type to the control that is positioned for it. "Description" and "Note" map
        /// to text boxes, and any unlisted name returns null.
        /// </summary>
        private ARControl GetControlByType(string pType)
        {
            ARControl mReturn = null;

            switch (pType)
            {
                case "Profiles":
                    mReturn = subRptProfiles;
                    break;
                case "Fillings":
                    mReturn = subRptFillings;
                    break;
                case "Fittings":
                    mReturn = subRptFittings;
                    break;
                case "FittingsSubGroups":
                    mReturn = subRptFittingsSubGroups;
                    break;
                case "RollersSubGroups":
                    mReturn = subRptRollersSubGroups;
                    break;
                case "FittingsConfigs":
                    mReturn = subRptFittingsConfigs;
                    break;
                case "Joints":
                    mReturn = subRptJoints;
                    break;
                case "Equipments":
                    mReturn = subRptEquipments;
                    break;
                 case "Gaskets":
                    mReturn = subRptGaskets;
                    break;
                case "Rollers":
                    mReturn = subRptRollers;
                    break;
                case "RollersConfigs":
                    mReturn = subRptRollersConfigs;
                    break;
                case "Description":
                    mReturn = txtPosDescription;
                    break;
                case "Note":
                    mReturn = txtPosNotes;
                    break;
                case "Sills":
                    mReturn = subRptSills;
                    break;
                case "Zaluzine":
                    mReturn = subRptZaluzine;
                    break;
                case "Reinforcements":
                    mReturn = subRptReinforcements;
                    break;
                case "ItemBarcode":
                    mReturn = subRptItemBarcode;
                    break;
            }

            return mReturn;
        }

        /// <summary>
        /// Mirrors GetControlByType but returns the report objects, so "Description" and "Note"
        /// return null here. GetSubReportsDataLevelCount relies on that null to check their text
        /// instead.
        /// </summary>
        private RptMain GetSubReport(string pType)
        {
            RptMain mReturn = null;

            switch (pType)
            {
                case "Profiles":
                    mReturn = this.SubRptProfiles;
                    break;
                case "Fillings":
                    mReturn = this.SubRptFillings;
                    break;
                case "Fittings":
                    mReturn = this.SubRptFittings;
                    break;
                case "FittingsSubGroups":
                    mReturn = this.SubRptFittingsSubGroups;
                    break;
                case "RollersSubGroups":
                    mReturn = this.SubRptRollersSubGroups;
                    break;
                case "FittingsConfigs":
                    mReturn = this.SubRptFittingsConfigs;
                    break;
                case "Joints":
                    mReturn = this.SubRptJoints;
                    break;
                case "Equipments":
                    mReturn = this.SubRptEquipments;
                    break;
                case "Gaskets":
                    mReturn = this.SubRptGaskets;
                    break;
                case "Rollers":
                    mReturn = this.SubRptRollers;
                    break;
                case "RollersConfigs":
                    mReturn = this.SubRptRollersConfigs;
                    break;
                case "Sills":
                    mReturn = this.SubRptSills;
                    break;
                case "Zaluzine":
                    mReturn = this.SubRptZaluzine;
                    break;
                case "Reinforcements":
                    mReturn = this.SubRptReinforcements;
                    break;
                case "ItemBarcode":
                    mReturn = this.SubRptItemBarcode;
                    break;
            }

            return mReturn;
        }

        /// <summary>
        /// Entries in the setting are separated by " ;; " and fields by ';' as
        /// Type;Level;Show[;FontSize]. Each entry needs at least three fields. Example:
        /// "Profiles;1;Left ;; Note;2;All;10" yields (Profiles,1,Left,size 8) and (Note,2,All,size
        /// 10). HasChilds starts false and RelType starts empty.
        /// </summary>
        private DataTable GetSubReportsData(string pSettingsKey)
        {
            DataTable mReturn = new DataTable();

            mReturn.Columns.Add("Type", typeof(string));
            mReturn.Columns.Add("Level", typeof(int));
            mReturn.Columns.Add("Show", typeof(string));
            mReturn.Columns.Add("HasChilds", typeof(bool));
            mReturn.Columns.Add("RelType", typeof(string));
            mReturn.Columns.Add("FontSize", typeof(float));

            string mVariable = Utils.Utils.ToStr(Settings.Get(pSettingsKey, SettingType.Variable));

            // An empty setting yields the table with its columns but no rows, which SetSubReports
            // treats as nothing to lay out.
            if (Utils.Utils.IsEmpty(mVariable))
                return mReturn;

            foreach (string mSubRow in mVariable.Split(new string[] { " ;; " }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                mReturn.Rows.Add(Utils.Utils.ToStr(mSubRow.Split(new char[] { ';' })[0]),
                                    Utils.Utils.ToInt(mSubRow.Split(new char[] { ';' })[1], -1, true),
                                    Utils.Utils.ToStr(mSubRow.Split(new char[] { ';' })[2], ""),
                                    false,
                                    "",
                                    mSubRow.Split(new char[] { ';' }).Length > 3 ? Utils.Utils.ToFloat(mSubRow.Split(new char[] { ';' })[3], 8) : 8
                                   );
            }

            DataView mView = mReturn.DefaultView;
            // The sort by Level and then Show is what the layout pass and the RelType pass below
            // depend on. It is applied by copying the sorted view into a new table.
            mView.Sort = "Level ASC, Show ASC";
            mReturn = mView.ToTable();

            //RelType
            if (!Utils.Utils.IsEmpty(mReturn))
            {
                // The key is Level concatenated with Show, for example "1Left". The first row with
                // a key stores its Type. Each later row with that key gets that Type as RelType,
                // which makes SetSubReports hide it. The first row gets HasChilds when the next
                // row shares its key.
                Dictionary<string, string> mDictPos = new Dictionary<string, string>();

                for (int i = 0; i < mReturn.Rows.Count; i++)
                {
                    // "NoShow" and "All" rows never get a RelType, so several full-width rows at
                    // one level each get their own place in the layout.
                    if (Utils.Utils.ToStr(mReturn.Rows[i]["Show"], "").Equals("NoShow") || Utils.Utils.ToStr(mReturn.Rows[i]["Show"], "").Equals("All"))
                        continue;

                    if (mDictPos.ContainsKey(Utils.Utils.ToStr(mReturn.Rows[i]["Level"], "") + Utils.Utils.ToStr(mReturn.Rows[i]["Show"], "")))
                    {
                        mReturn.Rows[i]["RelType"] = mDictPos[Utils.Utils.ToStr(mReturn.Rows[i]["Level"], "") + Utils.Utils.ToStr(mReturn.Rows[i]["Show"], "")];
                    }
                    else
                    {
                        if (i + 1 < mReturn.Rows.Count && mReturn.Rows[i + 1]["Level"].Equals(mReturn.Rows[i]["Level"]) && mReturn.Rows[i + 1]["Show"].Equals(mReturn.Rows[i]["Show"]))
                            mReturn.Rows[i]["HasChilds"] = true;

                        mDictPos.Add(Utils.Utils.ToStr(mReturn.Rows[i]["Level"], "") + Utils.Utils.ToStr(mReturn.Rows[i]["Show"], ""), Utils.Utils.ToStr(mReturn.Rows[i]["Type"], ""));
                    }
                }
            }

            return mReturn;
        }

        /// <summary>
        /// Counts rows whose Level and Show both match exactly; an empty or missing table gives 0.
        /// </summary>
        private int GetSubReportsDataCount(DataTable pData, int pLevel, string pShow)
        {
            if (Utils.Utils.IsEmpty(pData))
                return 0;

            int mReturn = 0;

            foreach (DataRow mRow in pData.Rows)
            {
                if (Utils.Utils.ToInt(mRow["Level"], -1, true).Equals(pLevel) && Utils.Utils.ToStr(mRow["Show"], "").Equals(pShow))
                    mReturn++;
            }

            return mReturn;
        }

        /// <summary>
        /// Counts visual bands that actually have content. A row has content when its report has a
        /// non-empty DataSource, or when it is a Description or Note row with non-empty text. A
        /// content row adds a band when its level differs from the last content level or it is full
        /// width. Example: Profiles(1,Left), Fillings(1,Right), Note(2,All), all with content,
        /// count 2.
        /// </summary>
        private int GetSubReportsDataLevelCount(DataTable pData)
        {
            if (Utils.Utils.IsEmpty(pData))
                return 0;

            int mReturn = 0;
            // mLevel starts at 0, so a first content row at level 0 that is not "All" is not
            // counted. Rows without content never update mLevel.
            int mLevel = 0;
            RptMain mSubReport = null;
            bool mAdd = false;
            foreach (DataRow mRow in pData.Rows)
            {
                mAdd = false;

                if (Utils.Utils.ToStr(mRow["Show"], "").Equals("NoShow"))
                    continue;

                mSubReport = GetSubReport(Utils.Utils.ToStr(mRow["Type"], ""));

                if (mSubReport == null)
                {
                    // The text boxes must already hold their text when this count runs, since
                    // empty text counts as no content.
                    if (Utils.Utils.ToStr(mRow["Type"], "").Equals("Description") && !Utils.Utils.IsEmpty(this.txtPosDescription.Text) ||
                            (Utils.Utils.ToStr(mRow["Type"], "").Equals("Note") && !Utils.Utils.IsEmpty(this.txtPosNotes.Text)))
                        mAdd = true;
                }
                else
                {
                    if (mSubReport.DataSource != null && !Utils.Utils.IsDtEmpty(mSubReport.DataSource))
                        mAdd = true;
                }

                if ((mLevel != Utils.Utils.ToInt(mRow["Level"], -1, true) || Utils.Utils.ToStr(mRow["Show"], "").Equals("All")) && mAdd)
                    mReturn++;

                if (mAdd)
                    mLevel = Utils.Utils.ToInt(mRow["Level"], -1, true);
            }

            return mReturn;
        }

        /// <summary>
        /// Wraps a report in a new SubReport control and adds it to the detail section. The
        /// near-zero starting height, together with CanGrow and CanShrink, lets the rendered
        /// content set the final height.
        /// </summary>
        private void AddSubReport(RptMain pSubReport, float pWidth, PointF pLocation)
        {
            GrapeCity.ActiveReports.SectionReportModel.SubReport mControl = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            mControl.Report = pSubReport;
            mControl.Width = pWidth;
            mControl.Height = Utils.Utils.MmToInches(0.01F);
            mControl.CanGrow = true;
            mControl.CanShrink = true;
            mControl.Visible = true;
            mControl.Location = pLocation;
            detail.Controls.Add(mControl);
        }


        /// <summary>
        /// Groups note text by the key "PnID_BrSt", joining several notes for one key with
        /// newlines. A BrSt that reads as -1 is first written back to the row as 0, so a missing
        /// position number keys as "15_0" for PnID 15.
        /// </summary>
        private Dictionary<string, string> GetPositionNotes(string pDataSource)
        {
            Dictionary<string, string> mReturn = new Dictionary<string, string>();

            DataTable mDt = Settings.GetDataSource(pDataSource, "", "");

            if (!Utils.Utils.IsEmpty(mDt))
            {
                foreach (DataRow mRow in mDt.Rows)
                {
                    if (Utils.Utils.ToInt(mRow["BrSt"], -1, true) == -1)
                        mRow["BrSt"] = 0;

                    if (mReturn.ContainsKey(Utils.Utils.ToStr(mRow["PnID"], "") + "_" + Utils.Utils.ToStr(mRow["BrSt"], "")))
                        mReturn[Utils.Utils.ToStr(mRow["PnID"], "") + "_" + Utils.Utils.ToStr(mRow["BrSt"], "")] += Environment.NewLine + Utils.Utils.ToStr(mRow["Napomena"], "");
                    else
                    {
                        mReturn.Add(Utils.Utils.ToStr(mRow["PnID"], "") + "_" + Utils.Utils.ToStr(mRow["BrSt"], ""), Utils.Utils.ToStr(mRow["Napomena"], ""));
                    }
                }
            }

            return mReturn;
        }

        /// <summary>
        /// Same grouping as GetPositionNotes but keyed by "BrDok_Vrsta", with no normalisation of
        /// either field.
        /// </summary>
        private Dictionary<string, string> GetPositionRnNotes(string pDataSource)
        {
            Dictionary<string, string> mReturn = new Dictionary<string, string>();

            DataTable mDt = Settings.GetDataSource(pDataSource, "", "");

            if (!Utils.Utils.IsEmpty(mDt))
            {
                foreach (DataRow mRow in mDt.Rows)
                {
                    if (mReturn.ContainsKey(Utils.Utils.ToStr(mRow["BrDok"], "") + "_" + Utils.Utils.ToStr(mRow["Vrsta"], "")))
                        mReturn[Utils.Utils.ToStr(mRow["BrDok"], "") + "_" + Utils.Utils.ToStr(mRow["Vrsta"], "")] += Environment.NewLine + Utils.Utils.ToStr(mRow["Napomena"], "");
                    else
                    {
                        mReturn.Add(Utils.Utils.ToStr(mRow["BrDok"], "") + "_" + Utils.Utils.ToStr(mRow["Vrsta"], ""), Utils.Utils.ToStr(mRow["Napomena"], ""));
                    }
                }
            }

            return mReturn;
        }

        /// <summary>
        /// Builds the same "PnID_Position" key from integers, so (15, 0) finds notes stored under
        /// "15_0". A missing key or an empty list gives an empty string.
        /// </summary>
        private string GetPositionNote(int pPnID, int pPositionNum)
        {
            if (Utils.Utils.IsEmpty(this.PositionNoteList))
                return "";

            if (this.PositionNoteList.ContainsKey(pPnID.ToString() + "_" + pPositionNum.ToString()))
                return this.PositionNoteList[pPnID.ToString() + "_" + pPositionNum.ToString()];
            else
                return "";
                        
        }

        private string GetPositionRnNote(string pBrDok, string pNoteType)
        {
            if (Utils.Utils.IsEmpty(this.PositionRnNoteList))
                return "";

            string mKey = "";
            string mResult = "";

            // "NAP_ALL" combines up to three stored note types in a fixed order (NAP_ALL,
            // NAP_PROD, NAP_PROIZ) and skips missing ones. Newlines go only between found parts,
            // so a single match returns just that text.
            if (pNoteType.Equals("NAP_ALL"))
            {
                mKey = pBrDok + "_NAP_ALL";
                if (this.PositionRnNoteList.ContainsKey(mKey))
                    mResult += (Utils.Utils.IsEmpty(mResult) ? "" : Environment.NewLine) + this.PositionRnNoteList[mKey];

                mKey = pBrDok + "_NAP_PROD";
                if (this.PositionRnNoteList.ContainsKey(mKey))
                    mResult += (Utils.Utils.IsEmpty(mResult) ? "" : Environment.NewLine) + this.PositionRnNoteList[mKey];

                mKey = pBrDok + "_NAP_PROIZ";
                if (this.PositionRnNoteList.ContainsKey(mKey))
                    mResult += (Utils.Utils.IsEmpty(mResult) ? "" : Environment.NewLine) + this.PositionRnNoteList[mKey];

                return mResult;
            }
            else
            {
                // Any other note type is a single exact lookup, and a missing key returns an empty
                // string.
                mKey = pBrDok + "_" + pNoteType;

                if (this.PositionRnNoteList.ContainsKey(mKey))
                    return this.PositionRnNoteList[mKey];
                else
                    return "";
            }
        }

        #endregion   //SubReportsData Methods
    }
}
