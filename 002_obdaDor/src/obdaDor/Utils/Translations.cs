using System;
using System.Collections.Generic;
using System.Data;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Reports;

namespace obdaDor.Utils
{
    /// <summary>
    /// Klasa za dohvaćanje i primjenu prijevoda na reportu.
    /// </summary>
    public class Translations
    {
        /// <summary>
        /// Označava da li se koriste prijevodi.
        /// </summary>
        public bool UseTranslations { get; set; } = true;

        /// <summary>
        /// Klasa za dohvaćanje i primjenu prijevoda na reportu.
        /// </summary>
        /// <param name="pReport">Report za koji se radi primjena prijevoda.</param>
        /// <param name="pReportSettings">Report settings.</param>
        public Translations(RptMain pReport, ReportSettings pReportSettings)
        {
            ReportSettings = pReportSettings;
            Report = pReport;
            // ReportSettings and Report must be assigned first, because both loaders read them.
            // The settings-based translations are gathered first and passed in, so they override
            // the database values.
            ReportTranslations = GetTranslations(Report.TranslationName, GetTranslations());
        }

        /// <summary>
        /// Postavke reporta.
        /// </summary>
        public ReportSettings ReportSettings { get; set; }

        /// <summary>
        /// Report za koji se radi primjena prijevoda.
        /// </summary>
        private RptMain Report { get; set; }

        /// <summary>
        /// Stavke prijevoda. 
        /// Ključ - naziv varijable za određeni element na reportu. Vrijednost - prijevod.
        /// </summary>
        public Dictionary<string, string> ReportTranslations { get; set; }

        /// <summary>
        /// Stavke prijevoda koje se dodaju u bazu.
        /// </summary>
        private Dictionary<string, string> ReportTranslationVariables { get; set; }

        /// <summary>
        /// Inicijalizira stavke prijevoda.
        /// </summary>
        /// <param name="pReportName">Naziv reporta.</param>
        /// <param name="pTranslations">Prosljeđeni prijevodi iz druge funkcije s izmjenama u prosljeđenim indeksnim ključevima.</param>
        /// <returns></returns>
        private Dictionary<string, string> GetTranslations(string pReportName, Dictionary<string, string> pTranslations)
        {
            // Only group '04' rows whose key starts with the translation name are read, and the
            // text column depends on the language. Doubling single quotes keeps the name inside
            // the SQL string literal.
            Dictionary<string, string> lRet = ReportSettings.DBManager.GetData<string, string>("SELECT [IndeksKey], " + GetTranslationColumn(ReportSettings.Language) + " AS Trans FROM [tblPrijevod] WHERE [Grupa] = '04' AND [IndeksKey] LIKE '" + pReportName.Replace("'", "''") + "%'", "IndeksKey", "Trans", false, CommandType.Text);

            if (!pTranslations.IsEmpty())
            {
                // Ključ prosljeđenih prijevoda se zamijeni sa nazivom podreporta (ako se radi o podreportu) jer se traže isti prijevodi kao za izvorni report
                string lVariable = "";
                foreach (KeyValuePair<string, string> kvp in pTranslations)
                {
                    lVariable = kvp.Key;
                    if (!Report.Name.Equals(Report.TranslationName))
                    {
                        // Settings keys carry the TranslationName prefix, but lookups use
                        // Report.Name, so for a subreport the prefix is swapped. With
                        // TranslationName "RptMain" and Name "RptSub", "RptMain_lblTitle" becomes
                        // "RptSub_lblTitle". Replace swaps every occurrence in the key, not just
                        // the prefix.
                        lVariable = lVariable.Replace(Report.TranslationName, Report.Name);
                    }

                    // Prosljeđeni prijevodi prepišu postojeće
                    if (lRet.ContainsKey(lVariable))
                    {
                        // A settings translation replaces the database value for the same key.
                        lRet[lVariable] = kvp.Value;
                    }
                    else
                    {
                        lRet.Add(lVariable, kvp.Value);
                    }
                }
                
            }
            return lRet;
        }

        /// <summary>
        /// Inicijalizira stavke prijevoda.
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetTranslations()
        {
            // With no settings there are no overrides, and the database values are used as they
            // are.
            if (ReportSettings == null || ReportSettings.Settings.IsEmpty()) return new Dictionary<string, string>();

            Dictionary<string, string> lTranslations = new Dictionary<string, string>();

            foreach (Setting lSetting in ReportSettings.Settings)
            {
                if (lSetting.Type == SettingType.Translation)
                {
                    // Add throws ArgumentException if two translation settings share the same
                    // Variable.
                    lTranslations.Add(lSetting.Variable, lSetting.Value.ToStr());
                }
            }

            return lTranslations;
        }

        /// <summary>
        /// Vraća prijevod s druge strane.
        /// </summary>
        /// <param name="pVarName">Naziv varijable za određeni element na reportu.</param>
        /// <param name="pDefaultTranslation">Default vrijednost u slučaju da ne postiji translation za naziv pVarName</param>
        /// <returns></returns>
        public string GetTranslation(string pVarName, string pDefaultTranslation)
        {
            if (ReportTranslations.IsEmpty() || !ReportTranslations.ContainsKey(pVarName)) return pDefaultTranslation;
            // A stored "#" blanks the element instead of falling back to the default text.
            if (ReportTranslations[pVarName].Equals("#")) return "";
            return ReportTranslations[pVarName];
        }

        /// <summary>
        /// Vraća naziv kolone u bazu na temelju preferiranog jezika.
        /// </summary>
        /// <param name="pLanguage">Jezik.</param>
        /// <returns></returns>
        private string GetTranslationColumn(int pLanguage)
        {
            // Values 1 to 11 pick a language column, and any other value falls back to the same
            // column as 1. The result is concatenated into SQL, so it must stay one of these fixed
            // names.
            switch (pLanguage)
            {
                case 1:
                    return "[OpisHrv]";
                case 2:
                    return "[OpisEng]";
                case 3:
                    return "[OpisNje]";
                case 4:
                    return "[OpisSlo]";
                case 5:
                    return "[OpisSrb]";
                case 6:
                    return "[OpisBos]";
                case 7:
                    return "[OpisMak]";
                case 8:
                    return "[OpisAlb]";
                case 9:
                    return "[OpisIta]";
                case 10:
                    return "[OpisSwe]";
                case 11:
                    return "[OpisFra]";
                default:
                    return "[OpisHrv]";
            }
        }

        #region Funkcije za primjenu prijevoda na elemente u reportu
        /// <summary>
        /// Postavlja translation za određeni control u formatu: {lbl::`ključ`::`defaultTranslation`}
        /// </summary>
        /// <param name="pControl">Control.</param>
        public void SetControlTranslation(ARControl pControl)
        {
            // When disabled, control texts keep their raw "{lbl...}" placeholders.
            if (!UseTranslations) return;
            string lText = "";

            if (pControl is Label)
            {
                lText = ((Label)pControl).Text;
            }
            else if (pControl is TextBox)
            {
                lText = ((TextBox)pControl).Text;
            }

            // Controls other than Label and TextBox leave lText empty and return here.
            if (lText.IsEmpty()) return;

            Dictionary<string, string> lTranslations = GetVariables(lText);
            if (lTranslations.IsEmpty()) return;

            foreach (KeyValuePair<string, string> kvp in lTranslations)
            {
                if (pControl is Label)
                {
                    ((Label)pControl).Text = ((Label)pControl).Text.Replace(kvp.Key, kvp.Value);
                }
                else if (pControl is TextBox)
                {
                    ((TextBox)pControl).Text = ((TextBox)pControl).Text.Replace(kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Postavlja translation za određeno polje u formatu: {lbl::`ključ`::`defaultTranslation`}.
        /// </summary>
        /// <param name="pField">Polje.</param>
        public void SetFieldTranslation(Field pField)
        {
            Dictionary<string, string> lTranslations = GetVariables(pField.Formula);
            if (lTranslations.IsEmpty()) return;

            foreach (KeyValuePair<string, string> kvp in lTranslations)
            {
                // The translation is wrapped in double quotes so the formula receives a string
                // literal; "{lblSum::Ukupno}" with no stored translation becomes "Ukupno" in
                // quotes. Unlike SetControlTranslation, this does not check UseTranslations.
                pField.Formula = pField.Formula.Replace(kvp.Key, "\"" + kvp.Value + "\"");
            }
        }

        /// <summary>
        /// Iz stringa vraća sve ključeve i odgovarajuće vrijednosti za određene prijevode.
        /// </summary>
        /// <param name="pText">Text.</param>
        /// <returns>Ključ - {lbl::`ključ`::`defaultTranslation`}</returns>
        private Dictionary<string, string> GetVariables(string pText)
        {
            if (pText.IsEmpty() || !pText.Contains("{lbl")) return new Dictionary<string, string>();

            int lPos = 0;
            int lBeginTranslate = -1;
            int lEndTranslate = -1;
            string lText = "";
            Dictionary<string, string> lRet = new Dictionary<string, string>();

            for (lPos = 0; lPos < pText.Length; lPos++)
            {
                // The length check keeps Substring(lPos, 4) inside the string. A later "{lbl" seen
                // before any '}' moves the start forward, so only the last opening before a brace
                // is taken. An opening with no '}' after it yields nothing.
                if (pText.Length > lPos + 3 && pText.Substring(lPos,4).Equals("{lbl"))
                {
                    lBeginTranslate = lPos;
                }
                if (lBeginTranslate >= 0)
                {
                    if (pText[lPos].Equals('}'))
                    {
                        lEndTranslate = lPos + 1;
                    }
                }
                if (lBeginTranslate >= 0 && lEndTranslate >= 0)
                {
                    lText = pText.Substring(lBeginTranslate, lEndTranslate - lBeginTranslate);
                    // Each distinct placeholder is resolved once; the callers' Replace then covers
                    // every occurrence of it.
                    if (!lRet.ContainsKey(lText))
                    {
                        // The text between the braces is split on "::". The first piece, prefixed
                        // with Report.Name and "_", is the lookup key, and the second piece is the
                        // fallback text. For "{lblTitle::Naslov}" in report "RptMain" the key is
                        // "RptMain_lblTitle" and the fallback is "Naslov". Without "::" the
                        // fallback is empty.
                        lRet.Add(lText, GetTranslation(Report.Name + "_" + lText.Replace("{", "").Replace("}", "").Split("::", 0), lText.Replace("{", "").Replace("}", "").Split("::", 1)));
                    }
                    lBeginTranslate = -1;
                    lEndTranslate = -1;
                }
            }
            return lRet;
        }

        /// <summary>
        /// Dodaje prijevode u bazu.
        /// </summary>
        public void AddTranslationToDb()
        {
            // This dictionary starts fresh on every call, because AddTranslations deletes database
            // rows whose key is not in it. Keys left over from an earlier pass would otherwise
            // keep rows alive.
            ReportTranslationVariables = new Dictionary<string, string>();
            ProcessReport(Report); // prođi kroz sve kontrole na reportu i spremi u recnik ono što treba  dodati u bazu
            AddTranslations();
        }

        /// <summary>
        /// Procesiraj report.
        /// </summary>
        /// <param name="pReport">Report.</param>
        private void ProcessReport(SectionReport pReport)
        {
            if (pReport == null || pReport.Sections.Count <= 0) return;

            foreach (Section lSection in pReport.Sections)
            {
                foreach (ARControl lControl in lSection.Controls)
                {
                    ProcessControl(pReport, lControl);
                }
            }
            foreach (Field lField in pReport.CalculatedFields)
            {
                ProcessField(pReport, lField);
            }
        }

        /// <summary>
        /// Procesiraj kontrolu.
        /// </summary>
        /// <param name="pReport">Report.</param>
        /// <param name="pControl">Kontrola.</param>
        private void ProcessControl(SectionReport pReport, ARControl pControl)
        {
            if (pControl is Label)
            {
                AddVariables(pReport, (pControl as Label)?.Text);
                return;
            }

            if (pControl is TextBox)
            {
                AddVariables(pReport, (pControl as TextBox)?.Text);
                return;
            }

            if (pControl is SubReport)
            {
                // Subreports are walked recursively, so their placeholders are stored under keys
                // that include every enclosing report's name.
                ProcessReport(((SubReport)pControl).Report);
            }
        }

        /// <summary>
        /// Procesiraj polje.
        /// </summary>
        /// <param name="pReport">Report.</param>
        /// <param name="pField">Polje.</param>
        private void ProcessField(SectionReport pReport, Field pField)
        {
            AddVariables(pReport, pField.Formula);
        }

        /// <summary>
        /// Iz stringa dohvaća sve varijable i dodaje u recnik koji će se dodati u bazu ukoliko tamo ne postoje.
        /// </summary>
        /// <param name="pReport">Report.</param>
        /// <param name="pText">Tekst.</param>
        private void AddVariables(SectionReport pReport, string pText)
        {
            if (pText.IsEmpty() || !pText.Contains("{lbl")) return;

            int lPos = 0;
            int lBeginTranslate = -1;
            int lEndTranslate = -1;
            string lText = "";

            for (lPos = 0; lPos < pText.Length; lPos++)
            {
                if (pText.Length > lPos + 3 && pText.Substring(lPos, 4).Equals("{lbl"))
                {
                    lBeginTranslate = lPos;
                }
                if (lBeginTranslate >= 0)
                {
                    if (pText[lPos].Equals('}'))
                    {
                        lEndTranslate = lPos + 1;
                    }
                }
                if (lBeginTranslate >= 0 && lEndTranslate >= 0)
                {
                    lText = pText.Substring(lBeginTranslate, lEndTranslate - lBeginTranslate).Replace("{","").Replace("}","");
                    // This is the same scan as in GetVariables, but the key is built from the full
                    // report chain by GetControlName rather than from Report.Name alone.
                    AddVariable(GetControlName(pReport, lText.Split("::", 0)), lText.Split("::", 1));
                    lBeginTranslate = -1;
                    lEndTranslate = -1;
                }
            }
        }
        
        /// <summary>
        /// Dodaje stavku u recnik koji će se dodati u bazu.
        /// </summary>
        /// <param name="pVariable">Naziv varijable.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        private void AddVariable(string pVariable, string pDefaultValue)
        {
            if (ReportTranslationVariables == null)
            {
                ReportTranslationVariables = new Dictionary<string, string>();
            }

            if (ReportTranslationVariables.ContainsKey(pVariable))
            {
                ReportTranslationVariables[pVariable] = pDefaultValue; // Ukoliko se ključ pojavljuje više puta kao default value uzmi vrijednost iz zadnje pojave
            }
            else
            {
                ReportTranslationVariables.Add(pVariable, pDefaultValue);
            }
        }

        /// <summary>
        /// Vraća kompletni kontrole name spojen sa nazivom reporta. 
        /// Za slučaj korištenja sub reporta npr: RptMain_RptSub_CbPageHeader.
        /// </summary>
        /// <param name="pReport">Report.</param>
        /// <param name="pControlName">Naziv kontrole.</param>
        /// <returns></returns>
        private string GetControlName(SectionReport pReport, string pControlName)
        {
            // For a top-level report this matches the key that GetVariables builds from
            // Report.Name.
            if (pReport.ParentReport == null)
                return pReport.Name + "_" + pControlName;

            SectionReport lReport = pReport;
            string lControlName = "";

            // Names are prepended while climbing to the root, so the outermost report comes first.
            // Control "CbPageHeader" in RptSub inside RptMain gives "RptMain_RptSub_CbPageHeader".
            do
            {
                lControlName = lReport.Name + "_" + lControlName;
                lReport = lReport.ParentReport;
            }
            while (lReport != null);

            return lControlName + pControlName;
        }

        /// <summary>
        /// Dodaje prijevode na kojima je pozvana funkcija u bazu.
        /// </summary>
        private void AddTranslations()
        {
            // With nothing collected, the database is left untouched and no rows are deleted.
            if (ReportTranslationVariables.IsEmpty() || ReportSettings == null) return;

            string lQry = "";
            // LEFT over the name's length matches keys beginning with TranslationName. This also
            // covers other reports whose name begins with the same text, such as "RptMain2_..."
            // for "RptMain".
            DataTable lData = ReportSettings.DB01Manager.GetData("SELECT * FROM [tblPrijevod] WHERE [Grupa] = '04' AND LEFT([IndeksKey], " + Report.TranslationName.Length.ToStr() + ") = '" + Report.TranslationName.Replace("'", "''") + "'", false, CommandType.Text);
            if (!lData.IsEmpty())
            {
                foreach (DataRow lRow in lData.Rows)
                {
                    // Ukoliko se ne pojavljuje u reportu, obriši iz baze
                    if (!ReportTranslationVariables.ContainsKey(lRow["IndeksKey"].ToStr()))
                    {
                        // Deletes run row by row before the updates and inserts below.
                        ReportSettings.DB01Manager.ChangeData("DELETE FROM [tblPrijevod] WHERE [Grupa] = '04' AND [IndeksKey] = '" + lRow["IndeksKey"].ToStr().Replace("'", "''") + "'", false, CommandType.Text);
                    }
                }
            }

            // Provjeri da li je unos postojeći, ukoliko jeste samo se ažuriraju default vrijednost opisDef ukoliko ne unesi kao novi
            foreach (KeyValuePair<string, string> lVar in ReportTranslationVariables)
            {
                // An UPDATE leaves the per-language columns as they are. Only a new row gets
                // OpisHrv seeded with the default text and the other language columns blank.
                if (ReportSettings.DB01Manager.GetScalar("SELECT COUNT(*) FROM [tblPrijevod] WHERE [Grupa] = '04' AND [IndeksKey] = '" + lVar.Key.ToStr().Replace("'", "''") + "'", false, CommandType.Text).ToInt() > 0)
                {
                    lQry = "UPDATE [tblPrijevod] SET [OpisDef] = @opisDef WHERE [Grupa] = @grupa AND [IndeksKey] = @indeksKey";
                }
                else
                {
                    lQry = "INSERT INTO [tblPrijevod]([Grupa], [IndeksKey], [OpisDef], [OpisHrv], [OpisEng], [OpisNje], [OpisSlo], [OpisSrb], [OpisBos], [OpisMak], [OpisAlb], [OpisIta], [OpisSwe], [OpisFra], [Azuriran], [Replace]) " +
                        "VALUES(@grupa, @indeksKey, @opisDef, @opisHrv, @opisEng, @opisNje, @opisSlo, @opisSrb, @opisBos, @opisMak, @opisAlb, @opisIta, @opisSwe, @opisFra, @azuriran, @replace)";
                }

                // All sixteen parameters are added for both statements, although the UPDATE
                // references only @opisDef, @grupa and @indeksKey.
                ReportSettings.DB01Manager.CreateParameters();
                ReportSettings.DB01Manager.AddParameter("@grupa", "04", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@indeksKey", lVar.Key, DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisDef", lVar.Value, DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisHrv", lVar.Value, DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisEng", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisNje", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisSlo", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisSrb", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisBos", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisMak", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisAlb", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisIta", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisSwe", "", DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@opisFra", "", DataRowVersion.Current, ParameterDirection.Input);
                // New rows are stored with Azuriran true and Replace 0.
                ReportSettings.DB01Manager.AddParameter("@azuriran", true, DataRowVersion.Current, ParameterDirection.Input);
                ReportSettings.DB01Manager.AddParameter("@replace", 0, DataRowVersion.Current, ParameterDirection.Input);

                ReportSettings.DB01Manager.ChangeData(lQry, false, CommandType.Text);
            }
        }

        #endregion
    }
}
