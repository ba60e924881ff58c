using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace obdaDor.Utils
{
    /// <summary>
    /// These are conversion and check helpers. Null and DBNull map to the caller's default instead
    /// of throwing.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Vraća vrijednost kao string - Convert.Tostring.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static string ToStr(this Object pValue, string pDefaultValue = "")
        {
            if (pValue == null || pValue == DBNull.Value)
            {
                return pDefaultValue;
            }

            return pValue.ToString();
        }

        /// <summary>
        /// Vraća vrijednost kao integer.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <param name="pRounding">Zaokruživanje.</param>
        /// <returns></returns>
        public static int ToInt(this Object pValue, int pDefaultValue = -1, bool pRounding = true)
        {
            int lRet = pDefaultValue;
            double lValue = pDefaultValue;
            string lStrValue = null;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // Every "." is removed before parsing, treating it as a thousands separator, and
            // parsing uses the current culture. Under a comma-decimal culture "1.234,6" becomes
            // "1234,6" and then 1235, while a dot-decimal "2.5" becomes 25.
            lStrValue = ToStr(pValue).PurifyString(".", "");

            if (!pRounding)
            {
                // Truncation drops the fraction toward zero, so 7.9 gives 7 and -7.9 gives -7.
                if (double.TryParse(lStrValue, out lValue))
                {
                    int.TryParse(Math.Truncate(lValue).ToStr(), out lRet);
                }
            }
            else
            {
                int lParsed;
                // Midpoints round away from zero, so 2.5 gives 3 and -2.5 gives -3. A rounded
                // value outside the int range fails the second parse, and the default is returned.
                if (double.TryParse(lStrValue, out lValue) && int.TryParse(Math.Round(lValue, MidpointRounding.AwayFromZero).ToStr(), out lParsed))
                {
                    lRet = lParsed;
                }
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao long.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <param name="pRounding">Zaokruživanje.</param>
        /// <returns></returns>
        public static long ToLong(this Object pValue, long pDefaultValue = -1, bool pRounding = true)
        {
            long lRet = pDefaultValue;
            double lValue = pDefaultValue;
            string lStrValue = null;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // Dots are removed the same way as in ToInt.
            lStrValue = ToStr(pValue).PurifyString(".", "");

            if (!pRounding)
            {
                if (double.TryParse(lStrValue, out lValue))
                {
                    // Truncation goes toward zero, as in ToInt.
                    long.TryParse(Math.Truncate(lValue).ToStr(), out lRet);
                }
            }
            else
            {
                if (!long.TryParse(lStrValue, out lRet))
                {
                    lRet = pDefaultValue;
                }
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao byte.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <param name="pRounding">Zaokruživanje.</param>
        /// <returns></returns>
        public static byte ToByte(this Object pValue, byte pDefaultValue = 0, bool pRounding = true)
        {
            byte lRet = pDefaultValue;
            double lValue = pDefaultValue;
            string lStrValue = null;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // Dots are removed the same way as in ToInt, and values outside 0 to 255 fail to
            // parse.
            lStrValue = ToStr(pValue).PurifyString(".", "");

            if (!pRounding)
            {
                if (double.TryParse(lStrValue, out lValue))
                {
                    byte.TryParse(Math.Truncate(lValue).ToStr(), out lRet);
                }
            }
            else
            {
                if (!byte.TryParse(lStrValue, out lRet))
                {
                    lRet = pDefaultValue;
                }
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao double.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static double ToDbl(this Object pValue, double pDefaultValue = -1)
        {
            double lRet = pDefaultValue;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // Dots are stripped before a current-culture parse, so "1.234,56" reads as 1234.56
            // under a comma-decimal culture.
            if (!double.TryParse(pValue.ToString().PurifyString(".", ""), out lRet))
            {
                lRet = pDefaultValue;
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao float.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static float ToFloat(this Object pValue, float pDefaultValue = -1)
        {
            float lRet = pDefaultValue;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // This uses the same dot stripping and current-culture parse as ToDbl.
            if (!float.TryParse(pValue.ToString().PurifyString(".", ""), out lRet))
            {
                lRet = pDefaultValue;
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao decimal.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static decimal ToDecimal(this Object pValue, decimal pDefaultValue = -1)
        {
            decimal lRet = pDefaultValue;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // This uses the same dot stripping and current-culture parse as ToDbl.
            if (!decimal.TryParse(pValue.ToString().PurifyString(".", ""), out lRet))
            {
                lRet = pDefaultValue;
            }
            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao DateTime.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static DateTime? ToDateTime(this Object pValue, DateTime? pDefaultValue = null)
        {
            DateTime? lRet = pDefaultValue;

            // DBNull is not checked here, but ToStr turns it into "", which fails to parse and
            // yields the default.
            if (pValue == null)
            {
                return lRet;
            }

            DateTime lDate;
            // Parsing follows the current culture.
            if (DateTime.TryParse(ToStr(pValue), out lDate))
            {
                lRet = lDate;
            }

            return lRet;
        }

        /// <summary>
        /// Vraća vrijednost kao bool.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pDefaultValue">Default vrijednost.</param>
        /// <returns></returns>
        public static bool ToBool(this Object pValue, bool pDefaultValue = false)
        {
            bool lRet = pDefaultValue;
            if (pValue == null || pValue == DBNull.Value)
            {
                return lRet;
            }

            // "1" and "-1" mean true and "0" means false; these become a boxed bool whose text
            // "True" or "False" the parse below accepts. Any other text must be "true" or "false"
            // in any letter case, otherwise the default is returned.
            if (ToStr(pValue).Equals("1") || ToStr(pValue).Equals("-1"))
            {
                pValue = true;
            }
            else if (ToStr(pValue).Equals("0"))
            {
                pValue = false;
            }

            if (!bool.TryParse(ToStr(pValue), out lRet))
            {
                lRet = pDefaultValue;
            }
            return lRet;
        }

        /// <summary>
        /// Vraća listu na temelju data tablice i definirane kolone.
        /// </summary>
        /// <param name="pData">Data tablica.</param>
        /// <param name="pColumnName">Naziv možete kolone.</param>
        /// <returns></returns>
        public static List<T> ToList<T>(this DataTable pData, string pColumnName)
        {
            List<T> lRet = new List<T>();
            // Ukoliko je data tablica prazna
            if (pData == null || pData.Rows.Count <= 0 || pData.Columns.IndexOf(pColumnName) == -1)
            {
                return lRet;
            }

            foreach (DataRow lRow in pData.Rows)
            {
                // Cells are cast, not converted, so T must match the column's stored type exactly.
                // A DBNull cell throws unless T is object.
                lRet.Add((T)lRow[pColumnName]);
            }

            return lRet;
        }

        /// <summary>
        /// Vraća rečnik na temelju data tablice i definiranih kolona.
        /// </summary>
        /// <param name="pData">Data tablica.</param>
        /// <param name="pKeyColumnName">Ključ.</param>
        /// <param name="pValueColumnName">Vrijednost.</param>
        /// <returns></returns>
        public static Dictionary<T, V> ToDictionary<T, V>(this DataTable pData, string pKeyColumnName, string pValueColumnName)
        {
            Dictionary<T, V> lRet = new Dictionary<T, V>();
            // Ukoliko je data tablica prazna
            if (pData == null || pData.Rows.Count <= 0 || pData.Columns.IndexOf(pKeyColumnName) == -1 || pData.Columns.IndexOf(pValueColumnName) == -1)
            {
                return lRet;
            }

            foreach (DataRow lRow in pData.Rows)
            {
                // A row whose key or value cannot be cast, or whose key repeats an earlier one, is
                // skipped silently, so the first row for a key wins.
                try
                {
                    if (lRow[pValueColumnName] == null || lRow[pValueColumnName] == DBNull.Value)
                    {
                        // A null or DBNull value is stored as default(V).
                        lRet.Add((T)lRow[pKeyColumnName], default(V));
                    }
                    else
                    {
                        lRet.Add((T)lRow[pKeyColumnName], (V)lRow[pValueColumnName]);
                    }

                }
                catch(Exception) 
                { 
                }
            }

            return lRet;
        }

        /// <summary>
        /// Zamjenjuje određeni znak u stringu sa novim.
        /// Npr: pString = 1.234,3 pReplaceValue = "."; pNewValue = "" -> 1234,3.
        /// </summary>
        /// <param name="pString">String.</param>
        /// <param name="pReplaceValue">Vrijednost za pretragu.</param>
        /// <param name="pNewValue">Vrijednost za zamjenu stare vrijednosti.</param>
        /// <returns></returns>
        public static string PurifyString(this string pString, string pReplaceValue, string pNewValue)
        {
            // This throws on a null pString, and string.Replace rejects an empty pReplaceValue.
            return (pString.Replace(pReplaceValue, pNewValue));
        }
        
        /// <summary>
        /// Provjerava da li je string prazan.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <returns></returns>
        public static bool IsEmpty(this string pValue)
        {
            // Whitespace-only text counts as empty.
            if (pValue == null || pValue.Length == 0 || pValue.Trim().Length == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Provjerava da li je data tablica prazna.
        /// </summary>
        /// <param name="pData">Data tablica.</param>
        /// <returns></returns>
        public static bool IsEmpty(this DataTable pData)
        {
            if (pData == null || pData.Rows.Count <= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Provjerava da li je data tablica prazna.
        /// </summary>
        /// <param name="pData">Data tablica ili null.</param>
        /// <returns></returns>
        public static bool IsDtEmpty(this Object pData)
        {
            // Any object that is not a DataTable counts as empty.
            if (pData == null || !(pData is DataTable) || ((DataTable)pData).Rows.Count <= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Provjerava da li je lista prazna.
        /// </summary>
        /// <param name="pList">Lista.</param>
        /// <returns></returns>
        public static bool IsEmpty<T>(this List<T> pList)
        {
            if (pList == null || pList.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Provjerava da li je Dictionary prazan.
        /// </summary>
        /// <param name="pDictionary">Dictionary.</param>
        /// <returns></returns>
        public static bool IsEmpty<T, V>(this Dictionary<T, V> pDictionary)
        {
            if (pDictionary == null || pDictionary.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Test da li je vrijednost tipa int.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>

        public static bool IsInt(this object pValue)
        {
            int lRet = -1;
            // Null becomes "" and fails. Parsing follows the current culture, so "1.5" is not an
            // int.
            if (int.TryParse(pValue.ToStr(), out lRet))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test da li je vrijednost tipa double.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        public static bool IsDbl(this object pValue)
        {
            double lRet = -1;
            if (double.TryParse(pValue.ToStr(), out lRet))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test da li je vrijednost numerička.
        /// </summary>
        /// <param name="pData">Vrijednost.</param>
        /// <returns></returns>
        public static bool IsNumeric(this Object pData)
        {
            double lVal;
            // Unlike the To... conversions, dots are not stripped. DBNull's text is "", which
            // fails.
            return pData != null && Double.TryParse(pData.ToString(), out lVal);
        }

        /// <summary>
        /// Test da li je vrijednost datuma.
        /// </summary>
        /// <param name="pData">Vrijednost.</param>
        /// <returns></returns>
        public static bool IsDate(this Object pData)
        {
            string lDate = ToStr(pData);
            try
            {
                DateTime lDateTime;
                DateTime.TryParse(lDate, out lDateTime);

                // A failed parse leaves MinValue, so this check is the failure test. A value that
                // parses to exactly MinValue or MaxValue is also reported as not a date.
                if (lDateTime != DateTime.MinValue && lDateTime != DateTime.MaxValue)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// String split funkcija.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <param name="pSeparator">Znak za razdvajanje.</param>
        /// <param name="pIndex">Indeks koji će biti vraćen u listi nakon razdvajanja.</param>
        /// <param name="pDefault">Defaulta vrijednost koja će biti vraćena ukoliko nije pronađen indeks.</param>
        /// <returns></returns>
        public static string Split(this string pValue, string pSeparator, int pIndex, string pDefault = "")
        {
            if (pValue.IsEmpty())
            {
                return pDefault;
            }

            // Empty segments are dropped, so "a::::b" yields ["a","b"] and index 1 is "b". For
            // "lblTitle::Naslov" index 1 is "Naslov", and for "lblTitle" it is pDefault.
            // Whitespace-only input returns pDefault.
            string[] lRet = pValue.Split(new string[] { pSeparator }, StringSplitOptions.RemoveEmptyEntries);
            // A negative pIndex passes this check and then throws.
            if (pIndex >= lRet.Length)
            {
                return pDefault;
            }

            return lRet[pIndex];
        }

        /// <summary>
        /// Pretvara u centimetre.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <returns></returns>
        public static float MmToCm(this float pValue)
        {
            return pValue / 10;
        }

        /// <summary>
        /// Pretvara u inches.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <returns></returns>
        public static float MmToInches(this float pValue)
        {
            // Millimetres go through centimetres: 25.4 mm is 2.54 cm, which is 1 inch.
            return SectionReport.CmToInch(pValue / 10);
        }

        /// <summary>
        /// Pretvara u inches.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <returns></returns>
        public static float CmToInches(this float pValue)
        {
            return SectionReport.CmToInch(pValue);
        }

        /// <summary>
        /// Pretvara u mm.
        /// </summary>
        /// <param name="pValue">Vrijednost.</param>
        /// <returns></returns>
        public static float InchesToMm(this float pValue)
        {
            // This is the inverse of MmToInches: 1 inch gives 2.54 cm, and times 10 that is 25.4
            // mm.
            return SectionReport.InchToCm(pValue) * 10;
        }

        /// <summary>
        /// Dohvaća zadnji control po vertikalnoj distanci na sekciji.
        /// </summary>
        /// <param name="pSection">Sekcija.</param>
        /// <returns></returns>
        public static ARControl GetSectionMaxHeightControl(Section pSection)
        {
            if(pSection == null || pSection.Controls.Count <= 0) return null;

            float lHeight = 0;

            ARControl lRet = null;

            foreach (ARControl lControl in pSection.Controls)
            {
                // This compares bottom edges (Top + Height); a control at Top 1 with Height 0.5
                // ends at 1.5. Ties keep the first control. A control whose bottom edge is not
                // above 0 is never picked, so null can come back even when the section has
                // controls.
                if (lControl.Top + lControl.Height > lHeight)
                {
                    lHeight = lControl.Top + lControl.Height;
                    lRet = lControl;
                }
            }

            return lRet;
        }

        /// <summary>
        /// Dohvaća zadnji control po vertikalnoj distanci na sekciji.
        /// </summary>
        /// <param name="pSection">Sekcija.</param>
        /// <returns></returns>
        public static float GetSectionMaxHeight(Section pSection)
        {
            // This returns the largest Top + Height among the controls, not the section's own
            // Height, and 0 for a null or empty section.
            if (pSection == null || pSection.Controls.Count <= 0) return 0;

            float lHeight = 0;

            foreach (ARControl lControl in pSection.Controls)
            {
                if (lControl.Top + lControl.Height > lHeight)
                {
                    lHeight = lControl.Top + lControl.Height;
                }
            }

            return lHeight;
        }
    }
}
