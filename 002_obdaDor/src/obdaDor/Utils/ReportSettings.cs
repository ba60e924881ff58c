/*
 * Holds one report's identity (name, user, language, export choice) and loads that user's stored
 * settings for the report from the tblReportPostavke table into an in-memory list. LoadSettings
 * must run before Get or GetDataSource, which only read that list and return null until it has
 * entries. DataSource settings hold query text that GetDataSource runs, optionally filtered and
 * sorted, through the lazily built report DBManager. The report connection comes from a
 * "::"-separated connection string, while DB01Manager uses the "DB01" entry in the application
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using obdaDor.DbLayer;
using obdaDor.Reports;

namespace obdaDor.Utils
{
    /// <summary>
    /// Klasa postavki za report.
    /// </summary>
    public class ReportSettings
    {
        #region Variables

        /// <summary>
        /// Database manager.
        /// </summary>
        private DBManager _dbManager;

        /// <summary>
        /// Database manager za repoterske prijevode. 
        /// </summary>
        private DBManager _db01Manager;

        #endregion

        /// <summary>
        /// Putanja gdje će eksport file biti spremljen.
        /// </summary>
        public string ExportPath { get; set; } = "";

        /// <summary>
        /// Klasa postavki za report.
        /// </summary>
        /// <param name="pName">Naziv reporta.</param>
        /// <param name="pUser">Korisnik.</param>
        /// <param name="pExportMode">Tip exporta.</param>
        /// <param name="pExportPath">Putanja exporta.</param>
        /// <param name="pLanguage">Jezik.</param>
        /// <param name="pTranslationName">Naziv prijevoda.</param>
        public ReportSettings(string pName, long pUser, string pConnectionString, int pLanguage, ExportType pExportMode = ExportType.None, string pExportPath = "", string pTranslationName = "")
        {
            Name = pName;
            User = pUser;
            ConnectionString = pConnectionString;
            Language = pLanguage;
            ExportMode = pExportMode;
            ExportPath = pExportPath;
            // When IsEmpty reports the translation name empty, the report name is used, so the
            // translations are looked up under the report's own name.
            TranslationName = (pTranslationName.IsEmpty()) ? pName : pTranslationName;
        }

        /// <summary>
        /// Naziv reporta.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Naziv reportera u kojem su smješteni prijevodi reporta.
        /// </summary>
        public string TranslationName { get; set; }

        /// <summary>
        /// Korisnik.
        /// </summary>
        public long User { get; set; }

        /// <summary>
        /// Jezik.
        /// </summary>
        public int Language { get; set; }

        /// <summary>
        /// Connection string.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Postavke exporta.
        /// </summary>
        public ExportType ExportMode { get; set; }

        /// <summary>
        /// Liste settinga.
        /// </summary>
        public List<Setting> Settings { get; set; }

        /// <summary>
        /// Track del database manager za report .
        /// </summary>
        public DBManager DBManager
        {
            get
            {
                // The manager is built once and cached; when no connection can be built, null is
                // returned and the field stays unset, so a later call tries again.
                if (_dbManager == null)
                {
                    DbConnection lConn = GetDbConnection();
                    if (lConn == null) return null;
                    _dbManager = DBManager.GetInstance(lConn, -1);
                }
                return _dbManager;
            }
        }

        /// <summary>
        /// Track del database manager za reporterske prijevode. 
        /// </summary>
        public DBManager DB01Manager
        {
            get
            {
                // Created on first use from the "DB01" configured connection string over OLEDB,
                // then reused for every later call.
                if (_db01Manager == null)
                {
                    _db01Manager = DBManager.GetInstance(new DbConnection(DataProvider.OLEDB, ConfigurationManager.ConnectionStrings["DB01"].ConnectionString), -1);
                }
                return _db01Manager;
            }
        }

        #region Metode

        /// <summary>
        /// Učitava postavke iz baze.
        /// </summary>
        public void LoadSettings()
        {
            // The list is replaced before the query, so after a failed or empty load Settings is
            // an empty list rather than null or the previous contents.
            Settings = new List<Setting>();
            try
            {
                // Single quotes in the report name are doubled so a name such as O'Brien stays
                // inside the SQL string literal; the user id is inserted as a number.
                DataTable lData = DBManager.GetData("SELECT [Varijabla], [Vrijednost], [Tip] FROM tblReportPostavke WHERE [Korisnik] = " + User.ToStr() + " AND [Report] = '" + Name.ToStr().Replace("'", "''") + "'", false, CommandType.Text);
                if (lData.IsEmpty()) return;

                // The Tip column decides both the setting type and, for "Permission…" values, the
                // permission type, so one row yields one Setting.
                foreach (DataRow lRow in lData.Rows)
                {
                    Settings.Add(new Setting(GetSettingType(lRow["Tip"].ToStr()), lRow["Varijabla"].ToStr(), lRow["Vrijednost"], GetPermissionType(lRow["Tip"].ToStr())));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null DBManager when the connection string cannot be
                // parsed, is shown to the user and swallowed, leaving Settings empty or partly
                // filled.
                MessageBox.Show(ex.Message.ToStr());
            }
        }

        /// <summary>
        /// Vraaća postavku određenog tipa na temelju ključa.
        /// </summary>
        /// <param name="pKey">Ključ.</param>
        /// <param name="pType">Tip postavke.</param>
        /// <returns></returns>
        public Object Get(string pKey, SettingType pType = SettingType.Variable)
        {
            // Returns null when LoadSettings has not run or found nothing.
            if (Settings != null && Settings.Count > 0)
            {
                // Keys match exactly and case-sensitively; SettingType.None matches any type,
                // otherwise the type must be equal, and only the first match in load order is
                // returned.
                return Settings.Where(s => s.Variable.Equals(pKey) && (pType == SettingType.None || (pType != SettingType.None && s.Type.Equals(pType)))).Select(s => s.Value).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Vraća data source po nazivu.
        /// </summary>
        /// <param name="pDataSourceName">Naziv data sourcea.</param>
        /// <returns></returns>
        public DataTable GetDataSource(string pDataSourceName, string pWhere = "", string pOrderBy = "")
        {
            // The DataSource setting's value is the query text itself; a missing setting gives an
            // empty string and the method returns null.
            string lQry = this.Get(pDataSourceName, SettingType.DataSource).ToStr();
            if (lQry.IsEmpty()) return null;

            if (!pWhere.IsEmpty())
            {
                // The stored query becomes a derived table aliased Q so the filter can refer to
                // its output columns, e.g. "SELECT a FROM t" with "a > 1" becomes "SELECT * FROM
                // (SELECT a FROM t) AS Q WHERE a > 1".
                lQry = "SELECT * FROM (" + lQry + ") AS Q WHERE " + pWhere;
            }
            if (!pOrderBy.IsEmpty())
            {
                // Ordering is appended last, after any WHERE wrapping, so it applies to the outer
                // query.
                lQry = lQry + " ORDER BY " + pOrderBy;
            }
            
            return DBManager.GetData(lQry, false, CommandType.Text);
        }

        /// <summary>
        /// Vraća DbConnection objekt na temelju connetion stringa s Main.Interface.
        /// </summary>
        /// <returns></returns>
        private DbConnection GetDbConnection()
        {
            if (ConnectionString.IsEmpty()) return null;
            // The string must split on "::" into exactly six parts (five separators); otherwise no
            // connection is built.
            string[] lConnectionString = ConnectionString.Split(new string[] { "::" }, StringSplitOptions.None);

            if (lConnectionString == null || lConnectionString.Length != 6) return null;


            // The first part picks the provider: 1 uses parts one to four for SQL Server, e.g.
            // "1::a::b::c::d::e" passes a, b, c and d.
            if (lConnectionString[0].ToInt().Equals(1))
            {
                return new DbConnection(DataProvider.SQLSERVER, lConnectionString[1], lConnectionString[2], lConnectionString[3], lConnectionString[4]);
            }
            // Provider code 3 uses only the sixth part as an ODBC connection string.
            if (lConnectionString[0].ToInt().Equals(3)) return new DbConnection(DataProvider.ODBC, lConnectionString[5]);

            // Any other provider code falls back to OLEDB with the sixth part.
            return new DbConnection(DataProvider.OLEDB, lConnectionString[5]);
        }

        /// <summary>
        /// Vraća tip postavke na temelju stringa dobivenog iz baze.
        /// </summary>
        /// <returns></returns>
        private SettingType GetSettingType(string pType)
        {
            // Matching is exact and case-sensitive against the Tip column text.
            switch (pType)
            {
                case "Variable":
                    {
                        return SettingType.Variable;
                    }
                case "Field":
                    {
                        return SettingType.Field;
                    }
                case "Parameter":
                    {
                        return SettingType.Parameter;
                    }
                case "DataSource":
                    {
                        return SettingType.DataSource;
                    }
                case "Translation":
                    {
                        return SettingType.Translation;
                    }
                default:
                    {
                        // Every value beginning with "Permission" counts as a permission setting;
                        // its detail is read by GetPermissionType.
                        if (pType.StartsWith("Permission"))
                        {
                            return SettingType.Permission;
                        }
                        break;
                    }
            }
            // Unknown type strings map to None, which Get only matches when asked for
            // SettingType.None.
            return SettingType.None;
        }

        /// <summary>
        /// Vraća tip dozvole na temelju stringa dobivenog iz baze.
        /// </summary>
        /// <returns></returns>
        private PermissionType GetPermissionType(string pType)
        {
            // Non-permission rows always get PermissionType.None, so only "Permission…" rows carry
            // a permission kind.
            if (GetSettingType(pType) != SettingType.Permission) return PermissionType.None;
            // The part of the type string returned by this Split call is matched exactly against
            // the permission names below.
            switch (pType.Split("_", 1))
            {
                case "Width":
                    {
                        return PermissionType.Width;
                    }
                case "Height":
                    {
                        return PermissionType.Height;
                    }
                case "Top":
                    {
                        return PermissionType.Top;
                    }
                case "Left":
                    {
                        return PermissionType.Left;
                    }
                case "FontName":
                    {
                        return PermissionType.FontName;
                    }
                case "FontSize":
                    {
                        return PermissionType.FontSize;
                    }
                case "FontBold":
                    {
                        return PermissionType.FontBold;
                    }
                case "FontItalic":
                    {
                        return PermissionType.FontItalic;
                    }
                case "BackColor":
                    {
                        return PermissionType.BackColor;
                    }
                case "ForeColor":
                    {
                        return PermissionType.ForeColor;
                    }
                case "RAlign":
                    {
                        return PermissionType.RAlign;
                    }
                default:
                    break;
            }

            // An unrecognised permission name leaves the row a Permission setting with
            // PermissionType.None.
            return PermissionType.None;
        }

        #endregion
    }
}
