using System.Collections.Generic;
using System.Data;
using System.Text;
using obdaDor.Utils;

namespace obdaDor.Reports.Core
{
    /// <summary>
    /// Podaci tvrtke (tblTvrtka) ili zastupnika (tblPartner) za zaglavlje reporta.
    /// Lijevi blok: naziv, djelatnost, adresa, mjesto; desni blok: MB, OIB, PDV ID, telefon, fax, e-mail, banka.
    /// Prijevodi (Name, Work, Address, Place, IdentificationNumber, Phone, Fax, Email, Bank, Oib, PdvID) su oznake ispred vrijednosti.
    /// </summary>
    public class CompanyInfo
    {
        private DataRow Row { get; set; }
        private bool IsZas { get; set; }
        private Dictionary<string, string> Translations { get; set; }

        /// <param name="pRow">Redak tvrtke ili zastupnika (može biti null).</param>
        /// <param name="pIsZas">Redak je zastupnik iz tblPartner.</param>
        /// <param name="pTranslations">Oznake po ključu.</param>
        public CompanyInfo(DataRow pRow, bool pIsZas, Dictionary<string, string> pTranslations)
        {
            Row = pRow;
            IsZas = pIsZas;
            Translations = pTranslations ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Naziv tvrtke; prazan kad nema retka (tada se zaglavlje ne ispisuje).
        /// </summary>
        public string Name
        {
            get { return GetValue("Naziv"); }
        }

        /// <summary>
        /// Lijevi blok zaglavlja; skraćena verzija daje samo naziv.
        /// </summary>
        public string ToRtfLeft(bool pShortVersion)
        {
            StringBuilder lRtf = new StringBuilder();
            AddLine(lRtf, "Name", Name, true);
            if (!pShortVersion)
            {
                AddLine(lRtf, "Work", GetValue("Djelatnost"));
                AddLine(lRtf, "Address", GetValue("Adresa"));
                AddLine(lRtf, "Place", (GetValue("Posta") + " " + GetValue("Mjesto")).Trim() + (Utils.Utils.IsEmpty(GetValue("Drzava")) ? "" : ", " + GetValue("Drzava")));
            }
            return ToRtf(lRtf, "\\ql");
        }

        /// <summary>
        /// Desni blok zaglavlja (brojevi i kontakti).
        /// </summary>
        public string ToRtfRight()
        {
            StringBuilder lRtf = new StringBuilder();
            AddLine(lRtf, "IdentificationNumber", GetValue("MatBr"));
            AddLine(lRtf, "Oib", GetValue("OIB"));
            AddLine(lRtf, "PdvID", GetValue("PDVID"));
            AddLine(lRtf, "Phone", IsZas && !Utils.Utils.IsEmpty(GetValue("Gsm")) ? (GetValue("Telefon") + ", " + GetValue("Gsm")).Trim(',', ' ') : GetValue("Telefon"));
            AddLine(lRtf, "Fax", GetValue("Fax"));
            AddLine(lRtf, "Email", GetValue("Email"));
            AddLine(lRtf, "Bank", GetValue("Banka"));
            return ToRtf(lRtf, "\\qr");
        }

        private string GetValue(string pColumn)
        {
            if (Row == null || !Row.Table.Columns.Contains(pColumn)) return "";
            return Utils.Utils.ToStr(Row[pColumn], "").Trim();
        }

        /// <summary>
        /// Redak "oznaka vrijednost"; prazna vrijednost se ne ispisuje.
        /// </summary>
        private void AddLine(StringBuilder pRtf, string pKey, string pValue, bool pBold = false)
        {
            if (Utils.Utils.IsEmpty(pValue)) return;
            string lLabel = Translations.ContainsKey(pKey) ? Utils.Utils.ToStr(Translations[pKey], "") : "";
            string lText = Escape((Utils.Utils.IsEmpty(lLabel) ? "" : lLabel + " ") + pValue);
            pRtf.Append(pBold ? "\\fs24\\b " + lText + "\\b0\\fs16" : lText).Append("\\par\r\n");
        }

        private static string ToRtf(StringBuilder pBody, string pAlign)
        {
            return "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 " + Escape(AppSettings.FontName) + ";}}\r\n\\pard" + pAlign + "\\f0\\fs16 " + pBody + "}";
        }

        private static string Escape(string pText)
        {
            StringBuilder lRet = new StringBuilder();
            foreach (char c in pText)
            {
                if (c == '\\' || c == '{' || c == '}') lRet.Append('\\').Append(c);
                else if (c > 127) lRet.Append("\\u").Append((int)(short)c).Append('?');
                else lRet.Append(c);
            }
            return lRet.ToString();
        }
    }
}
