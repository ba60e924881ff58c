/*
 * Applies per-user layout, color, alignment and font overrides, stored as settings rows, to
 * ActiveReports section-report controls, and writes each control's current values back to the
 * database. The constructor takes the permission-type entries out of ReportSettings.Settings and
 * puts them into ReportPermissions. SetControlPermission is the entry point for each control. It
 * first captures the control's current value for every property type that has no stored entry,
 * upserts those values into tblReportPostavke and clears the pending list. Only then does it
 * overwrite the control from the stored entries. Sizes and positions travel as millimetres, colors
 * as Win32 integers and alignment as small integer codes, and each reader here has a matching
 * writer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Reports;

namespace obdaDor.Utils
{
    public class Permissions
    {
        /// <summary>
        /// Supplies the database object, the user key written with every row and the Settings list
        /// read by GetPermissions. It may be null, in which case nothing is loaded or written.
        /// </summary>
        public ReportSettings ReportSettings { get; set; }

        /// <summary>
        /// Only its Name is used here, as the [Report] key of every row looked up or written.
        /// </summary>
        private RptMain Report { get; set; }

        /// <summary>
        /// Loaded once in the constructor and matched to controls by exact Name and type. It is not
        /// refreshed after values are written, so rows added to the database during this instance's
        /// life are not seen here.
        /// </summary>
        public List<Permission> ReportPermissions { get; set; }
        /// <summary>
        /// Captured values waiting to be written. AddControlDefaultPermissions fills it and
        /// AddReportDefaultPermissionsToDb empties it after a full pass.
        /// </summary>
        public List<Permission> ReportDefaultPermissions { get; set; }

        public Permissions(RptMain pReport, ReportSettings pReportSettings)
        {
            this.ReportSettings = pReportSettings;
            this.Report = pReport;
            // GetPermissions reads this.ReportSettings, so ReportSettings must be assigned before
            // this line. With the two assignments swapped, ReportPermissions would always be built
            // from null and come out empty.
            this.ReportPermissions = this.GetPermissions();
            this.ReportDefaultPermissions = new List<Permission>();
        }

        /// <summary>
        /// Captures values before applying overrides, so what gets stored is the control's own
        /// value and not one copied from a stored entry. Matching entries are applied in list
        /// order, so when two entries share a type the later one wins. A control type with no
        /// branch under a given permission type is left unchanged for that type.
        /// </summary>
        public void SetControlPermission(ARControl pControl)
        {
            this.SetControlDefaultPermissions(pControl);
            // string.Equals is ordinal and case-sensitive, so "lblTitle" does not match
            // "LBLTITLE". A stored entry with a null Name would throw here.
            var lPermissions = this.ReportPermissions.Where(p => p.Name.Equals(pControl.Name)).ToList();
            // No stored entry for this control; its current values have already been recorded
            // above, so nothing is left to apply.
            if (Utils.IsEmpty(lPermissions)) return;

            foreach (var lPermission in lPermissions)
            {
                // Geometry is stored in millimetres and converted to the inches that
                // section-report controls use.
                if (lPermission.Type == PermissionType.Width)
                {
                    pControl.Width = Utils.MmToInches(lPermission.Value.ToFloat());
                }
                else if (lPermission.Type == PermissionType.Height)
                {
                    pControl.Height = Utils.MmToInches(lPermission.Value.ToFloat());
                }
                else if (lPermission.Type == PermissionType.Top)
                {
                    pControl.Top = Utils.MmToInches(lPermission.Value.ToFloat());
                }
                else if (lPermission.Type == PermissionType.Left)
                {
                    pControl.Left = Utils.MmToInches(lPermission.Value.ToFloat());
                }
                else if (lPermission.Type == PermissionType.BackColor)
                {
                    // Colors are Win32 integers laid out as 0x00BBGGRR, so a stored 255 is pure
                    // red and 16711680 is pure blue. Line and CrossSectionLine have no back color,
                    // so for them this type drives LineColor instead.
                    if (pControl is Label)
                    {
                        ((Label)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is TextBox)
                    {
                        ((TextBox)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is CheckBox)
                    {
                        ((CheckBox)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Line)
                    {
                        ((Line)pControl).LineColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is CrossSectionLine)
                    {
                        ((CrossSectionLine)pControl).LineColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Shape)
                    {
                        ((Shape)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is CrossSectionBox)
                    {
                        ((CrossSectionBox)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is ReportInfo)
                    {
                        ((ReportInfo)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Barcode)
                    {
                        ((Barcode)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Picture)
                    {
                        ((Picture)pControl).BackColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                }
                else if (lPermission.Type == PermissionType.ForeColor)
                {
                    // Only these five text-bearing types take a fore color. For lines, shapes,
                    // cross-section boxes and pictures this type has no effect.
                    if (pControl is Label)
                    {
                        ((Label)pControl).ForeColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is TextBox)
                    {
                        ((TextBox)pControl).ForeColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is CheckBox)
                    {
                        ((CheckBox)pControl).ForeColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is ReportInfo)
                    {
                        ((ReportInfo)pControl).ForeColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Barcode)
                    {
                        ((Barcode)pControl).ForeColor = System.Drawing.ColorTranslator.FromWin32(lPermission.Value.ToInt(-1, true));
                    }
                }
                else if (lPermission.Type == PermissionType.RAlign)
                {
                    // One integer code carries both axes. GetHorizontalTextAlignment reads its
                    // column and GetVerticalTextAlignment its row, so code 4 becomes Center with
                    // Bottom. CheckBox, Barcode and Picture decode the same number through their
                    // own mappings.
                    if (pControl is Label)
                    {
                        ((Label)pControl).Alignment = this.GetHorizontalTextAlignment(lPermission.Value.ToInt(-1, true));
                        ((Label)pControl).VerticalAlignment = this.GetVerticalTextAlignment(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is TextBox)
                    {
                        ((TextBox)pControl).Alignment = this.GetHorizontalTextAlignment(lPermission.Value.ToInt(-1, true));
                        ((TextBox)pControl).VerticalAlignment = this.GetVerticalTextAlignment(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is CheckBox)
                    {
                        ((CheckBox)pControl).CheckAlignment = this.GetContentAlignment(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is ReportInfo)
                    {
                        ((ReportInfo)pControl).Alignment = this.GetHorizontalTextAlignment(lPermission.Value.ToInt(-1, true));
                        ((ReportInfo)pControl).VerticalAlignment = this.GetVerticalTextAlignment(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Barcode)
                    {
                        ((Barcode)pControl).Alignment = this.GetStringAlignment(lPermission.Value.ToInt(-1, true));
                    }
                    else if (pControl is Picture)
                    {
                        ((Picture)pControl).PictureAlignment = this.GetPictureAlignment(lPermission.Value.ToInt(-1, true));
                    }
                }
                else if (lPermission.Type == PermissionType.FontBold || lPermission.Type == PermissionType.FontItalic ||
                        lPermission.Type == PermissionType.FontSize || lPermission.Type == PermissionType.FontName)
                {
                    // Each font entry rebuilds the font from the control's current one, so several
                    // entries stack. For example, FontBold true followed by FontSize 12 yields a
                    // 12-point bold font, because the size branch keeps the existing style.
                    if (pControl is Label)
                    {
                        ((Label)pControl).Font = this.GetFont(lPermission.Value, lPermission.Type, ((Label)pControl).Font);
                    }
                    else if (pControl is TextBox)
                    {
                        ((TextBox)pControl).Font = this.GetFont(lPermission.Value, lPermission.Type, ((TextBox)pControl).Font);
                    }
                    else if (pControl is CheckBox)
                    {
                        ((CheckBox)pControl).Font = this.GetFont(lPermission.Value, lPermission.Type, ((CheckBox)pControl).Font);
                    }
                    else if (pControl is ReportInfo)
                    {
                        ((ReportInfo)pControl).Font = this.GetFont(lPermission.Value, lPermission.Type, ((ReportInfo)pControl).Font);
                    }
                    else if (pControl is Barcode)
                    {
                        ((Barcode)pControl).Font = this.GetFont(lPermission.Value, lPermission.Type, ((Barcode)pControl).Font);
                    }
                }
            }
        }

        /// <summary>
        /// A RichTextBox records only geometry, so its colors, alignment and font are never
        /// captured here. Every other control is offered all eleven types, and
        /// GetControlPermissionValue drops those it cannot read.
        /// </summary>
        private void SetControlDefaultPermissions(ARControl pControl)
        {
            if (pControl is RichTextBox)
            {
                this.AddControlDefaultPermissions(pControl, PermissionType.Width, PermissionType.Height, 
                    PermissionType.Top, PermissionType.Left);
                return;
            }

            this.AddControlDefaultPermissions(pControl, PermissionType.Width, PermissionType.Height, PermissionType.Top, 
                PermissionType.Left, PermissionType.RAlign, PermissionType.BackColor, PermissionType.ForeColor, 
                PermissionType.FontBold, PermissionType.FontItalic, PermissionType.FontName, PermissionType.FontSize);
        }

        /// <summary>
        /// Upserts each pending entry keyed by user, report name, type string and control name. A
        /// lookup picks UPDATE or INSERT, then the value is written as text. The list is cleared
        /// only after the loop, so if a database call throws, every entry stays pending and is sent
        /// again on the next call. When ReportSettings is null the entries are kept in the list,
        /// not cleared.
        /// </summary>
        private void AddReportDefaultPermissionsToDb()
        {
            if (Utils.IsEmpty(this.ReportDefaultPermissions) || this.ReportSettings == null) return;

            string lQuery = "";

            foreach (var lPermission in this.ReportDefaultPermissions)
            {
                // Lookup parameters only; @vrijednost is not part of the key.
                this.ReportSettings.DBManager.CreateParameters();
                this.ReportSettings.DBManager.AddParameter("@korisnik", this.ReportSettings.User);
                this.ReportSettings.DBManager.AddParameter("@report", this.Report.Name);
                this.ReportSettings.DBManager.AddParameter("@tip", lPermission.TypeToString());
                this.ReportSettings.DBManager.AddParameter("@varijabla", lPermission.Name);

                // Only a returned [Varijabla] equal to the control name selects UPDATE; any other
                // result selects INSERT.
                if (this.ReportSettings.DBManager.GetScalar("SELECT [Varijabla] FROM [tblReportPostavke] " +
                    "WHERE [Korisnik] = @korisnik AND [Report] = @report AND [Tip] = @tip AND [Varijabla] = @varijabla")
                    .ToStr("").Equals(lPermission.Name))
                {
                    lQuery = "UPDATE [tblReportPostavke] SET [Vrijednost] = @vrijednost " +
                        "WHERE [Korisnik] = @korisnik AND [Report] = @report AND [Tip] = @tip AND [Varijabla] = @varijabla";
                }
                else
                {
                    lQuery = "INSERT INTO [tblReportPostavke]([Korisnik], [Report], [Tip], [Varijabla], [Vrijednost]) " +
                        "VALUES(@korisnik, @report, @tip, @varijabla, @vrijednost);";
                }

                // The parameters are created again and all five are added, so the write carries
                // @vrijednost along with the four key values used by both the UPDATE and the
                // INSERT.
                this.ReportSettings.DBManager.CreateParameters();
                this.ReportSettings.DBManager.AddParameter("@korisnik", this.ReportSettings.User);
                this.ReportSettings.DBManager.AddParameter("@report", this.Report.Name);
                this.ReportSettings.DBManager.AddParameter("@tip", lPermission.TypeToString());
                this.ReportSettings.DBManager.AddParameter("@varijabla", lPermission.Name);
                // Every captured kind (float millimetres, int color or alignment code, font name,
                // float size, bool style flag) is stored as its text form. SetControlPermission
                // converts it back with ToFloat, ToInt, ToBool or ToStr.
                this.ReportSettings.DBManager.AddParameter("@vrijednost", lPermission.Value.ToStr(""));
                this.ReportSettings.DBManager.ChangeData(lQuery);
            }

            // Emptying the list keeps the next control's call from writing this control's entries
            // again.
            this.ReportDefaultPermissions.Clear();
        }

        /// <summary>
        /// Skips types already stored for this control name, so stored overrides are never replaced
        /// by current values. It also skips the "#NO_PERMISSION#" marker. Every call flushes to the
        /// database at once, so one SetControlPermission call costs a lookup and a write per new
        /// entry. ReportPermissions is not updated here, so a second call for the same control name
        /// captures the same types again and rewrites those rows through UPDATE.
        /// </summary>
        private void AddControlDefaultPermissions(ARControl pControl, params PermissionType[] pTypes)
        {
            object lPermValue = null;

            foreach (var lPermType in pTypes)
            {
                if (this.IsPermissionExist(pControl.Name, lPermType)) continue;
                lPermValue = this.GetControlPermissionValue(pControl, lPermType);
                // The captured value is boxed as object, so the marker is recognised by its text
                // form.
                if (lPermValue.ToStr("").Equals("#NO_PERMISSION#")) continue;
                this.ReportDefaultPermissions.Add(new Permission(pControl.Name, lPermType, lPermValue));
            }

            this.AddReportDefaultPermissionsToDb();
        }

        /// <summary>
        /// Expects at most one stored entry per control name and type. Two such entries make
        /// SingleOrDefault throw InvalidOperationException instead of returning a result.
        /// </summary>
        private bool IsPermissionExist(string pControlName, PermissionType pType)
        {
            return this.ReportPermissions.Where(p => p.Name.Equals(pControlName) && p.Type == pType).SingleOrDefault()
                != null;
        }

        /// <summary>
        /// Reads the current value in the encoding SetControlPermission expects: InchesToMm
        /// results, Win32 color integers, alignment codes from the GetRAlign overloads, and font
        /// name, size and style flags. A combination with no branch, such as ForeColor on a Line or
        /// FontSize on a Picture, falls through to the marker string.
        /// </summary>
        private object GetControlPermissionValue(ARControl pControl, PermissionType pType)
        {
            if (pType == PermissionType.Width)
            {
                return Utils.InchesToMm(pControl.Width);
            }
            else if (pType == PermissionType.Height)
            {
                return Utils.InchesToMm(pControl.Height);
            }
            else if (pType == PermissionType.Top)
            {
                return Utils.InchesToMm(pControl.Top);
            }
            else if (pType == PermissionType.Left)
            {
                return Utils.InchesToMm(pControl.Left);
            }
            else if (pType == PermissionType.BackColor)
            {
                if (pControl is Label)
                {
                    // ToWin32 drops the alpha channel. Color.Transparent, for example, becomes
                    // 16777215 and reads back through FromWin32 as opaque white.
                    return System.Drawing.ColorTranslator.ToWin32(((Label)pControl).BackColor);
                }
                else if (pControl is TextBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((TextBox)pControl).BackColor);
                }
                else if (pControl is RichTextBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((RichTextBox)pControl).BackColor);
                }
                else if (pControl is CheckBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((CheckBox)pControl).BackColor);
                }
                else if (pControl is Line)
                {
                    // Lines store LineColor under the BackColor type, which mirrors how
                    // SetControlPermission writes it back.
                    return System.Drawing.ColorTranslator.ToWin32(((Line)pControl).LineColor);
                }
                else if (pControl is CrossSectionLine)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((CrossSectionLine)pControl).LineColor);
                }
                else if (pControl is Shape)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((Shape)pControl).BackColor);
                }
                else if (pControl is CrossSectionBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((CrossSectionBox)pControl).BackColor);
                }
                else if (pControl is ReportInfo)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((ReportInfo)pControl).BackColor);
                }
                else if (pControl is Barcode)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((Barcode)pControl).BackColor);
                }
                else if (pControl is Picture)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((Picture)pControl).BackColor);
                }
            }
            else if (pType == PermissionType.ForeColor)
            {
                if (pControl is Label)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((Label)pControl).ForeColor);
                }
                else if (pControl is TextBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((TextBox)pControl).ForeColor);
                }
                else if (pControl is RichTextBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((RichTextBox)pControl).ForeColor);
                }
                else if (pControl is CheckBox)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((CheckBox)pControl).ForeColor);
                }
                else if (pControl is ReportInfo)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((ReportInfo)pControl).ForeColor);
                }
                else if (pControl is Barcode)
                {
                    return System.Drawing.ColorTranslator.ToWin32(((Barcode)pControl).ForeColor);
                }
            }
            else if (pType == PermissionType.RAlign)
            {
                if (pControl is Label)
                {
                    // Label, TextBox and ReportInfo combine both axes into one code of the grid
                    // described at the two-argument GetRAlign.
                    return this.GetRAlign(((Label)pControl).Alignment, ((Label)pControl).VerticalAlignment);
                }
                else if (pControl is TextBox)
                {
                    return this.GetRAlign(((TextBox)pControl).Alignment, ((TextBox)pControl).VerticalAlignment);
                }
                else if (pControl is RichTextBox)
                {
                    return this.GetRAlign(((RichTextBox)pControl).SelectionAlignment);
                }
                else if (pControl is CheckBox)
                {
                    // A CheckBox stores the position of its check mark, which GetContentAlignment
                    // reads back.
                    return this.GetRAlign(((CheckBox)pControl).CheckAlignment);
                }
                else if (pControl is ReportInfo)
                {
                    return this.GetRAlign(((ReportInfo)pControl).Alignment, ((ReportInfo)pControl).VerticalAlignment);
                }
                else if (pControl is Barcode)
                {
                    // Barcode and Picture use their own code pairings, decoded by
                    // GetStringAlignment and GetPictureAlignment.
                    return this.GetRAlign(((Barcode)pControl).Alignment);
                }
                else if (pControl is Picture)
                {
                    return this.GetRAlign(((Picture)pControl).PictureAlignment);
                }
            }
            else if (pType == PermissionType.FontName)
            {
                if (pControl is Label)
                {
                    return ((Label)pControl).Font.Name;
                }
                else if (pControl is TextBox)
                {
                    return ((TextBox)pControl).Font.Name;
                }
                else if (pControl is RichTextBox)
                {
                    return ((RichTextBox)pControl).SelectionFont.Name;
                }
                else if (pControl is CheckBox)
                {
                    return ((CheckBox)pControl).Font.Name;
                }
                else if (pControl is ReportInfo)
                {
                    return ((ReportInfo)pControl).Font.Name;
                }
                else if (pControl is Barcode)
                {
                    return ((Barcode)pControl).Font.Name;
                }
            }
            else if (pType == PermissionType.FontSize)
            {
                if (pControl is Label)
                {
                    // GetFont rebuilds sizes with the FontFamily, size and style constructor,
                    // which works in points, so this number is read back as points.
                    return ((Label)pControl).Font.Size;
                }
                else if (pControl is TextBox)
                {
                    return ((TextBox)pControl).Font.Size;
                }
                else if (pControl is RichTextBox)
                {
                    return ((RichTextBox)pControl).SelectionFont.Size;
                }
                else if (pControl is CheckBox)
                {
                    return ((CheckBox)pControl).Font.Size;
                }
                else if (pControl is ReportInfo)
                {
                    return ((ReportInfo)pControl).Font.Size;
                }
                else if (pControl is Barcode)
                {
                    return ((Barcode)pControl).Font.Size;
                }
            }
            else if (pType == PermissionType.FontBold)
            {
                if (pControl is Label)
                {
                    return ((Label)pControl).Font.Bold;
                }
                else if (pControl is TextBox)
                {
                    return ((TextBox)pControl).Font.Bold;
                }
                else if (pControl is RichTextBox)
                {
                    return ((RichTextBox)pControl).SelectionFont.Bold;
                }
                else if (pControl is CheckBox)
                {
                    return ((CheckBox)pControl).Font.Bold;
                }
                else if (pControl is ReportInfo)
                {
                    return ((ReportInfo)pControl).Font.Bold;
                }
                else if (pControl is Barcode)
                {
                    return ((Barcode)pControl).Font.Bold;
                }
            }
            else if (pType == PermissionType.FontItalic)
            {
                if (pControl is Label)
                {
                    return ((Label)pControl).Font.Italic;
                }
                else if (pControl is TextBox)
                {
                    return ((TextBox)pControl).Font.Italic;
                }
                else if (pControl is RichTextBox)
                {
                    return ((RichTextBox)pControl).SelectionFont.Italic;
                }
                else if (pControl is CheckBox)
                {
                    return ((CheckBox)pControl).Font.Italic;
                }
                else if (pControl is ReportInfo)
                {
                    return ((ReportInfo)pControl).Font.Italic;
                }
                else if (pControl is Barcode)
                {
                    return ((Barcode)pControl).Font.Italic;
                }
            }

            // Marker for a type the control cannot supply; AddControlDefaultPermissions skips it.
            return "#NO_PERMISSION#";
        }

        /// <summary>
        /// Converts only settings whose Type is SettingType.Permission, using Variable as the
        /// control name; other kinds of setting are ignored. A null settings object or an empty
        /// list yields a new empty list rather than null, so ReportPermissions can be queried
        /// without null checks.
        /// </summary>
        private List<Permission> GetPermissions()
        {
            if (this.ReportSettings == null || Utils.IsEmpty(this.ReportSettings.Settings))
                return new List<Permission>();

            List<Permission> lPermissions = new List<Permission>();

            foreach (var lSetting in this.ReportSettings.Settings)
            {
                if (lSetting.Type == SettingType.Permission)
                {
                    lPermissions.Add(new Permission(lSetting.Variable, lSetting.PermissionType, lSetting.Value));
                }
            }

            return lPermissions;
        }

        /// <summary>
        /// Packs horizontal and vertical text alignment into one code. The Top row is 0-2, Bottom
        /// is 3-5 and Middle is 6-8, each ordered Left, Center, Right. Codes 9-11 are Justify with
        /// Top, Bottom and Middle. For example, Right with Middle gives 8. Any pair not listed
        /// returns -1, which the two decoders read as Left and Top.
        /// </summary>
        private int GetRAlign(TextAlignment pHorAlign, VerticalTextAlignment pVerAlign)
        {
            if (pHorAlign == TextAlignment.Left && pVerAlign == VerticalTextAlignment.Top) return 0;
            if (pHorAlign == TextAlignment.Center && pVerAlign == VerticalTextAlignment.Top) return 1;
            if (pHorAlign == TextAlignment.Right && pVerAlign == VerticalTextAlignment.Top) return 2;
            
            if (pHorAlign == TextAlignment.Left && pVerAlign == VerticalTextAlignment.Bottom) return 3;
            if (pHorAlign == TextAlignment.Center && pVerAlign == VerticalTextAlignment.Bottom) return 4;
            if (pHorAlign == TextAlignment.Right && pVerAlign == VerticalTextAlignment.Bottom) return 5;
            
            if (pHorAlign == TextAlignment.Left && pVerAlign == VerticalTextAlignment.Middle) return 6;
            if (pHorAlign == TextAlignment.Center && pVerAlign == VerticalTextAlignment.Middle) return 7;
            if (pHorAlign == TextAlignment.Right && pVerAlign == VerticalTextAlignment.Middle) return 8;

            if (pHorAlign == TextAlignment.Justify && pVerAlign == VerticalTextAlignment.Top) return 9;//HJustify, VTop
            if (pHorAlign == TextAlignment.Justify && pVerAlign == VerticalTextAlignment.Bottom) return 10;//HJustify, VBottom
            if (pHorAlign == TextAlignment.Justify && pVerAlign == VerticalTextAlignment.Middle) return 11;//HJustify, VMiddle

            return -1;
        }

        /// <summary>
        /// Horizontal-only variant. Every result falls in the Top row (0, 1, 2, or 9 for Justify),
        /// and any other value, Left included, gives 0.
        /// </summary>
        private int GetRAlign(TextAlignment pHorAlign)
        {
            if (pHorAlign == TextAlignment.Right) return 2;
            if (pHorAlign == TextAlignment.Center) return 1;
            if (pHorAlign == TextAlignment.Justify) return 9;//HJustify

            return 0;
        }

        /// <summary>
        /// Barcode alignment maps Near to 0, Center to 1 and Far to 2, the Top-row codes of the
        /// text grid. An unlisted value gives 1. GetStringAlignment reads 0, 3 and 6 as Near and 2,
        /// 5 and 8 as Far, so all three values round-trip.
        /// </summary>
        private int GetRAlign(System.Drawing.StringAlignment pStringAlign)
        {
            if (pStringAlign == System.Drawing.StringAlignment.Center) return 1;
            if (pStringAlign == System.Drawing.StringAlignment.Far) return 2;
            if (pStringAlign == System.Drawing.StringAlignment.Near) return 0;

            return 1;
        }

        /// <summary>
        /// Picture codes follow their own pairing, not the text grid: TopLeft 0, BottomLeft 1,
        /// TopRight 2, BottomRight 5, anything else 3. GetPictureAlignment maps 0, 1, 2 and 5 back
        /// and turns 3 into its Center default. A centred picture therefore round-trips, while
        /// positions such as MiddleLeft come back centred.
        /// </summary>
        private int GetRAlign(PictureAlignment pPicAlign)
        {
            if (pPicAlign == PictureAlignment.BottomLeft) return 1;
            if (pPicAlign == PictureAlignment.BottomRight) return 5;
            if (pPicAlign == PictureAlignment.TopLeft) return 0;
            if (pPicAlign == PictureAlignment.TopRight) return 2;

            return 3;
        }

        /// <summary>
        /// The check-mark position uses the same 0-8 grid as the text codes, so MiddleRight gives
        /// 8. Unlisted values give 0.
        /// </summary>
        private int GetRAlign(System.Drawing.ContentAlignment pConAlign)
        {
            if (pConAlign == System.Drawing.ContentAlignment.TopLeft) return 0;
            if (pConAlign == System.Drawing.ContentAlignment.TopCenter) return 1;
            if (pConAlign == System.Drawing.ContentAlignment.TopRight) return 2;
            if (pConAlign == System.Drawing.ContentAlignment.BottomLeft) return 3;
            if (pConAlign == System.Drawing.ContentAlignment.BottomCenter) return 4;
            if (pConAlign == System.Drawing.ContentAlignment.BottomRight) return 5;
            if (pConAlign == System.Drawing.ContentAlignment.MiddleLeft) return 6;
            if (pConAlign == System.Drawing.ContentAlignment.MiddleCenter) return 7;
            if (pConAlign == System.Drawing.ContentAlignment.MiddleRight) return 8;

            return 0;
        }

        /// <summary>
        /// Decodes a barcode code by grid column. The left column (0, 3, 6) and -1 give Near, and
        /// the right column (2, 5, 8) gives Far. Every other code, including 1, 4, 7 and 9-11,
        /// stays Center.
        /// </summary>
        private System.Drawing.StringAlignment GetStringAlignment(int pValue)
        {
            System.Drawing.StringAlignment lValue = System.Drawing.StringAlignment.Center;

            switch (pValue)
            {
                case -1:
                case 0:
                case 3:
                case 6:
                    lValue = System.Drawing.StringAlignment.Near;
                    break;
                case 2:
                case 5:
                case 8:
                    lValue = System.Drawing.StringAlignment.Far;
                    break;
                default:
                    break;
            }

            return lValue;
        }

        /// <summary>
        /// Decodes the row: 3-5 and 10 give Bottom, and 6-8 and 11 give Middle. Every other code,
        /// including 0-2, 9 and -1, falls back to Top.
        /// </summary>
        private VerticalTextAlignment GetVerticalTextAlignment(int pValue)
        {
            VerticalTextAlignment lValue = VerticalTextAlignment.Top;

            switch (pValue)
            {
                case 3:
                case 4:
                case 5:
                case 10: //HJustify, VBottom
                    lValue = VerticalTextAlignment.Bottom;
                    break;
                case 6:
                case 7:
                case 8:
                case 11: //HJustify, VMiddle
                    lValue = VerticalTextAlignment.Middle;
                    break;
                default:
                    break;
            }

            return lValue;
        }

        /// <summary>
        /// Decodes the column: 2, 5 and 8 give Right, 1, 4 and 7 give Center, 9-11 give Justify,
        /// and anything else gives Left. Together with GetVerticalTextAlignment this inverts the
        /// two-argument GetRAlign for all twelve codes; for example, 10 gives Justify with Bottom.
        /// </summary>
        private TextAlignment GetHorizontalTextAlignment(int pValue)
        {
            TextAlignment lValue = TextAlignment.Left;

            switch (pValue)
            {
                case 2:
                case 5:
                case 8:
                    lValue = TextAlignment.Right;
                    break;
                case 1:
                case 4:
                case 7:
                    lValue = TextAlignment.Center;
                    break;
                default:
                    if (pValue == 9 || pValue == 10 || pValue == 11)
                        lValue = TextAlignment.Justify;  //HJustify
                    break;
            }

            return lValue;
        }

        /// <summary>
        /// Inverse of the picture GetRAlign: 1 gives BottomLeft, 5 BottomRight, 0 and -1 TopLeft,
        /// and 2 TopRight. Any other code, including text-grid codes such as 4, gives Center.
        /// </summary>
        private PictureAlignment GetPictureAlignment(int pValue)
        {
            PictureAlignment lValue = PictureAlignment.Center;

            switch (pValue)
            {
                case 1:
                    lValue = PictureAlignment.BottomLeft;
                    break;
                case 5:
                    lValue = PictureAlignment.BottomRight;
                    break;
                case -1:
                case 0:
                    lValue = PictureAlignment.TopLeft;
                    break;
                case 2:
                    lValue = PictureAlignment.TopRight;
                    break;
                default:
                    break;
            }

            return lValue;
        }

        /// <summary>
        /// Inverse of the check-mark GetRAlign for codes 0-8. The Justify codes 9, 10 and 11 take
        /// the left cell of their row (TopLeft, BottomLeft, MiddleLeft), since ContentAlignment has
        /// no justified value. Unknown codes give TopLeft.
        /// </summary>
        private System.Drawing.ContentAlignment GetContentAlignment(int pValue)
        {
            System.Drawing.ContentAlignment lValue = System.Drawing.ContentAlignment.TopLeft;

            switch (pValue)
            {
                case 1:
                    lValue = System.Drawing.ContentAlignment.TopCenter;
                    break;
                case 2:
                    lValue = System.Drawing.ContentAlignment.TopRight;
                    break;
                case 3:
                    lValue = System.Drawing.ContentAlignment.BottomLeft;
                    break;
                case 4:
                    lValue = System.Drawing.ContentAlignment.BottomCenter;
                    break;
                case 5:
                    lValue = System.Drawing.ContentAlignment.BottomRight;
                    break;
                case 6:
                    lValue = System.Drawing.ContentAlignment.MiddleLeft;
                    break;
                case 7:
                    lValue = System.Drawing.ContentAlignment.MiddleCenter;
                    break;
                case 8:
                    lValue = System.Drawing.ContentAlignment.MiddleRight;
                    break;
                case 9: //HJustify, VTop
                    lValue = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case 10: //HJustify, VBottom
                    lValue = System.Drawing.ContentAlignment.BottomLeft;
                    break;
                case 11: //HJustify, VMiddle
                    lValue = System.Drawing.ContentAlignment.MiddleLeft;
                    break;
                default:
                    break;
            }

            return lValue;
        }

        /// <summary>
        /// Returns a new Font built from the control's current font with one aspect changed, so the
        /// other aspects carry over. Bold and Italic set or clear only their own style bit; for
        /// example, a Bold|Italic font with FontBold false becomes Italic. FontSize keeps the
        /// family and style and takes the new size in points. FontName keeps the size and style,
        /// and GDI+ resolves the family by name. An unrecognised type returns the input font
        /// unchanged.
        /// </summary>
        private System.Drawing.Font GetFont(object pValue, PermissionType pType, System.Drawing.Font pDefaultFont)
        {
            if (pType == PermissionType.FontBold)
            {
                return new System.Drawing.Font(pDefaultFont, pValue.ToBool()
                    ? pDefaultFont.Style | System.Drawing.FontStyle.Bold : pDefaultFont.Style & ~System.Drawing.FontStyle.Bold);
            }
            else if (pType == PermissionType.FontItalic)
            {
                return new System.Drawing.Font(pDefaultFont, pValue.ToBool()
                    ? pDefaultFont.Style | System.Drawing.FontStyle.Italic : pDefaultFont.Style & ~System.Drawing.FontStyle.Italic);
            }
            else if (pType == PermissionType.FontSize)
            {
                return new System.Drawing.Font(pDefaultFont.FontFamily, pValue.ToFloat(), pDefaultFont.Style);
            }
            else if (pType == PermissionType.FontName)
            {
                return new System.Drawing.Font(pValue.ToStr(""), pDefaultFont.Size, pDefaultFont.Style);
            }

            return pDefaultFont;
        }
    }
}
