// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// plain text out of RTF (and the plainest RTF around a text), for RichTextBox.
using System;
using System.Globalization;
using System.Text;

namespace GrapeCity.ActiveReports.Engine
{
    internal static class RtfText
    {
        /// <summary>The text of an RTF document: control words dropped, \par and \line as new lines, \'hh and \uN as characters, font/colour/style tables skipped.</summary>
        public static string ToPlainText(string pRtf)
        {
            if (string.IsNullOrEmpty(pRtf)) return "";
            if (!pRtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) return pRtf;

            StringBuilder lText = new StringBuilder();
            int lDepth = 0;
            int lSkipDepth = int.MaxValue;
            int lUnicodeSkip = 1;
            int lPendingSkip = 0;
            Encoding lAnsi = Encoding.GetEncoding(1252);
            int i = 0;
            while (i < pRtf.Length)
            {
                char c = pRtf[i];
                if (c == '{')
                {
                    lDepth++;
                    i++;
                    if (i + 1 < pRtf.Length && pRtf[i] == '\\' && pRtf[i + 1] == '*' && lDepth < lSkipDepth) lSkipDepth = lDepth;
                    continue;
                }
                if (c == '}')
                {
                    if (lDepth == lSkipDepth) lSkipDepth = int.MaxValue;
                    lDepth--;
                    i++;
                    continue;
                }
                if (c == '\r' || c == '\n')
                {
                    i++;
                    continue;
                }
                bool lSkipping = lDepth >= lSkipDepth;
                if (c != '\\')
                {
                    if (lPendingSkip > 0) lPendingSkip--;
                    else if (!lSkipping) lText.Append(c);
                    i++;
                    continue;
                }
                // control symbol or word
                i++;
                if (i >= pRtf.Length) break;
                char lNext = pRtf[i];
                if (lNext == '\\' || lNext == '{' || lNext == '}')
                {
                    if (lPendingSkip > 0) lPendingSkip--;
                    else if (!lSkipping) lText.Append(lNext);
                    i++;
                    continue;
                }
                if (lNext == '\'')
                {
                    string lHex = i + 2 < pRtf.Length ? pRtf.Substring(i + 1, 2) : "";
                    i += 3;
                    if (lPendingSkip > 0) { lPendingSkip--; continue; }
                    if (!lSkipping && int.TryParse(lHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int lCode))
                    {
                        lText.Append(lAnsi.GetString(new[] { (byte)lCode }));
                    }
                    continue;
                }
                if (!char.IsLetter(lNext))
                {
                    if (lNext == '~' && !lSkipping) lText.Append(' ');
                    i++;
                    continue;
                }
                int lStart = i;
                while (i < pRtf.Length && char.IsLetter(pRtf[i])) i++;
                string lWord = pRtf.Substring(lStart, i - lStart);
                int lNumStart = i;
                if (i < pRtf.Length && (pRtf[i] == '-' || char.IsDigit(pRtf[i]))) i++;
                while (i < pRtf.Length && char.IsDigit(pRtf[i])) i++;
                string lNumber = pRtf.Substring(lNumStart, i - lNumStart);
                if (i < pRtf.Length && pRtf[i] == ' ') i++;

                switch (lWord)
                {
                    case "fonttbl":
                    case "colortbl":
                    case "stylesheet":
                    case "info":
                    case "pict":
                    case "header":
                    case "footer":
                        if (lDepth < lSkipDepth) lSkipDepth = lDepth;
                        break;
                    case "par":
                    case "line":
                        if (!lSkipping) lText.Append('\n');
                        break;
                    case "tab":
                        if (!lSkipping) lText.Append('\t');
                        break;
                    case "ansicpg":
                        try { lAnsi = Encoding.GetEncoding(int.Parse(lNumber)); } catch (Exception) { }
                        break;
                    case "uc":
                        int.TryParse(lNumber, out lUnicodeSkip);
                        break;
                    case "u":
                        if (int.TryParse(lNumber, out int lUnicode))
                        {
                            if (!lSkipping) lText.Append((char)(lUnicode < 0 ? lUnicode + 65536 : lUnicode));
                            lPendingSkip = lUnicodeSkip;
                        }
                        break;
                }
            }
            return lText.ToString().TrimEnd('\n').Replace("\n", Environment.NewLine);
        }

        /// <summary>The plainest RTF holding a text.</summary>
        public static string FromPlainText(string pText)
        {
            StringBuilder lRtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20 ");
            foreach (char c in pText ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') lRtf.Append('\\').Append(c);
                else if (c == '\n') lRtf.Append("\\par ");
                else if (c == '\r') continue;
                else if (c > 127) lRtf.Append("\\u").Append((int)(short)c).Append('?');
                else lRtf.Append(c);
            }
            return lRtf.Append('}').ToString();
        }
    }
}
