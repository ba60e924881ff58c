/*
 * Base class for section reports that keeps shared report settings and a translation name. It
 * gives subclasses empty virtual hooks for layout changes, and helpers that read typed field
 * values, hide every section, count data rows, and size or show controls in bulk. Saving
 * translations goes through the Util helper, and only when one has been set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using obdaDor.Utils;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace obdaDor.Reports
{
    public class RptMain : SectionReport
    {
        public string TranslationName { get; set; }

        public RptMain()
        {
        }

        /// <summary>
        /// TranslationName is copied once here, so reassigning the settings' TranslationName later
        /// leaves this value unchanged; the parameterless constructor leaves both null.
        /// </summary>
        public RptMain(ReportSettings pSettings)
        {
            Settings = pSettings;
            TranslationName = pSettings.TranslationName;
        }

        protected ReportSettings Settings { get; set; }
        protected ReportUtil Util { get; set; }

        /// <summary>
        /// These empty virtual hooks let subclasses re-lay out their controls when page
        /// orientation, page settings, print width or font change.
        /// </summary>
        public virtual void PageOrientationChanged(PageOrientation pPageOrientation)
        {
        }

        public virtual void PageSettingsChanged(PageSettings pPageSettings)
        {
        }

        public virtual void PrintWidthChanged(float pPrintWidth)
        {
        }

        public virtual void FontChanged(Font pFont)
        {
        }

        public virtual void BeforeSetTranslations()
        {
        }

        /// <summary>
        /// When Util is null this does nothing.
        /// </summary>
        public void AddTranslationToDb()
        {
            if (Util != null)
            {
                Util.AddTranslationToDb();
            }
        }

        /// <summary>
        /// A missing field returns default(T), for example 0 for int. A present field goes through
        /// Convert.ChangeType, which throws when the value is null for a value type or cannot be
        /// converted, such as "abc" to int.
        /// </summary>
        protected T GetField<T>(string pFieldName)
        {
            if (!Fields.Contains(pFieldName)) return default(T);
            return (T)Convert.ChangeType(Fields[pFieldName].Value, typeof(T));
        }

        /// <summary>
        /// Follows the same rules as GetField, but reads the calculated fields.
        /// </summary>
        protected T GetCalculatedField<T>(string pFieldName)
        {
            if (!CalculatedFields.Contains(pFieldName)) return default(T);
            return (T)Convert.ChangeType(CalculatedFields[pFieldName].Value, typeof(T));
        }

        /// <summary>
        /// Each section gets zero height and is hidden, so the report renders no content.
        /// </summary>
        public void HideReport()
        {
            if (Sections.Count <= 0) return;
            foreach (Section section in Sections)
            {
                section.Height = 0;
                section.Visible = false;
            }
        }

        public int GetDataSourceRowCount()
        {
            // Only a DataTable source is counted; any other source type, or no source, gives 0.
            var dataTable = DataSource as DataTable;
            return dataTable == null ? 0 : dataTable.Rows.Count;
        }

        public virtual void SetSectionDefaults()
        {
            
        }

        #region Visibility functions

        /// <summary>
        /// Because pHeight defaults to 0, passing only the visibility flag also collapses the
        /// control.
        /// </summary>
        protected void SetControl(ARControl pControl, bool pVisible, float pHeight = 0.0f)
        {
            pControl.Height = pHeight;
            pControl.Visible = pVisible;
        }
            
        /// <summary>
        /// A null or empty list is a no-op; otherwise every control gets the same height and
        /// visibility.
        /// </summary>
        protected void SetControlsHeight(bool pVisible, float pHeight, params ARControl[] pControls)
        {
            if (pControls == null || pControls.Length == 0)
            {
                return;
            }
            foreach (ARControl control in pControls)
            {
                control.Height = pHeight;
                control.Visible = pVisible;
            }
        }
            
        /// <summary>
        /// Works like SetControlsHeight, but sets the width.
        /// </summary>
        protected void SetControlsWidth(bool pVisible, float pWidth, params ARControl[] pControls)
        {
            if (pControls == null || pControls.Length == 0)
            {
                return;
            }
            foreach (ARControl control in pControls)
            {
                control.Width = pWidth;
                control.Visible = pVisible;
            }
        }

        #endregion

        #region ActiveReports Designer generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up A4 portrait paper with sizes and margins in inches, plus a Normal style of 10pt
        /// Arial.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptMain));
            ((ISupportInitialize)this).BeginInit();
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811f;
            this.PageSettings.Margins.Left = 0.5905512f;
            this.PageSettings.Margins.Right = 0.5905512f;
            this.PageSettings.Margins.Top = 0.3937008f;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291f;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716f;
            this.PrintWidth = 7.090551f;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; text-align: left; vertical-align: top; ddo-char-set: 186", "Normal"));
            ((ISupportInitialize)this).EndInit();
        }

        #endregion
    }
}
