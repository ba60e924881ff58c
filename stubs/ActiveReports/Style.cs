// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// style sheet rules and the CSS-like style strings of the report controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using GrapeCity.ActiveReports.Document.Section;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string pCss, string pName) : this(pCss, pName, null)
        {
        }

        public StyleSheetRule(string pCss, string pName, string pParentName)
        {
            Css = pCss;
            Name = pName;
            ParentName = pParentName;
        }

        public string Css { get; }
        public string Name { get; }
        public string ParentName { get; }
    }
}

namespace GrapeCity.ActiveReports
{
    /// <summary>The report's named style rules (Normal, Heading1...).</summary>
    public class StyleSheet
    {
        private readonly List<DDCssLib.StyleSheetRule> mRules = new List<DDCssLib.StyleSheetRule>();

        public void Add(DDCssLib.StyleSheetRule pRule)
        {
            mRules.RemoveAll(r => r.Name == pRule.Name);
            mRules.Add(pRule);
        }

        /// <summary>The properties of a rule, its parents' first.</summary>
        internal StyleMap Resolve(string pName)
        {
            StyleMap lMap = new StyleMap();
            DDCssLib.StyleSheetRule lRule = mRules.Find(r => r.Name == pName);
            if (lRule == null) return lMap;
            if (!string.IsNullOrEmpty(lRule.ParentName) && lRule.ParentName != pName) lMap.Merge(Resolve(lRule.ParentName));
            lMap.Merge(new StyleMap(lRule.Css));
            return lMap;
        }
    }

    /// <summary>An ordered set of "name: value" style properties.</summary>
    internal class StyleMap
    {
        private readonly List<KeyValuePair<string, string>> mItems = new List<KeyValuePair<string, string>>();

        public StyleMap()
        {
        }

        public StyleMap(string pCss)
        {
            Parse(pCss);
        }

        public void Parse(string pCss)
        {
            mItems.Clear();
            if (string.IsNullOrEmpty(pCss)) return;
            foreach (string lPart in pCss.Split(';'))
            {
                int lColon = lPart.IndexOf(':');
                if (lColon <= 0) continue;
                this[lPart.Substring(0, lColon).Trim().ToLowerInvariant()] = lPart.Substring(lColon + 1).Trim();
            }
        }

        public string this[string pKey]
        {
            get
            {
                foreach (KeyValuePair<string, string> lItem in mItems)
                {
                    if (lItem.Key == pKey) return lItem.Value;
                }
                return null;
            }
            set
            {
                int lIndex = mItems.FindIndex(i => i.Key == pKey);
                if (value == null)
                {
                    if (lIndex >= 0) mItems.RemoveAt(lIndex);
                }
                else if (lIndex >= 0)
                {
                    mItems[lIndex] = new KeyValuePair<string, string>(pKey, value);
                }
                else
                {
                    mItems.Add(new KeyValuePair<string, string>(pKey, value));
                }
            }
        }

        public void Merge(StyleMap pOther)
        {
            foreach (KeyValuePair<string, string> lItem in pOther.mItems) this[lItem.Key] = lItem.Value;
        }

        public override string ToString()
        {
            List<string> lParts = new List<string>();
            foreach (KeyValuePair<string, string> lItem in mItems) lParts.Add(lItem.Key + ": " + lItem.Value);
            return string.Join("; ", lParts);
        }

        #region Typed properties

        public System.Drawing.Font GetFont()
        {
            string lFamily = this["font-family"];
            float lSize = 10f;
            string lSizeText = this["font-size"];
            if (!string.IsNullOrEmpty(lSizeText))
            {
                lSizeText = lSizeText.Trim().ToLowerInvariant();
                bool lPixels = lSizeText.EndsWith("px");
                lSizeText = lSizeText.Replace("pt", "").Replace("px", "").Trim();
                if (float.TryParse(lSizeText, NumberStyles.Float, CultureInfo.InvariantCulture, out float lValue) && lValue > 0)
                {
                    lSize = lPixels ? lValue * 72f / 96f : lValue;
                }
            }
            System.Drawing.FontStyle lStyle = System.Drawing.FontStyle.Regular;
            if (string.Equals(this["font-weight"], "bold", StringComparison.OrdinalIgnoreCase)) lStyle |= System.Drawing.FontStyle.Bold;
            if (string.Equals(this["font-style"], "italic", StringComparison.OrdinalIgnoreCase)) lStyle |= System.Drawing.FontStyle.Italic;
            string lDecoration = this["text-decoration"] ?? "";
            if (lDecoration.IndexOf("underline", StringComparison.OrdinalIgnoreCase) >= 0) lStyle |= System.Drawing.FontStyle.Underline;
            if (lDecoration.IndexOf("line-through", StringComparison.OrdinalIgnoreCase) >= 0) lStyle |= System.Drawing.FontStyle.Strikeout;
            return new System.Drawing.Font(string.IsNullOrEmpty(lFamily) ? "Arial" : lFamily, lSize, lStyle, GraphicsUnit.Point);
        }

        public void SetFont(System.Drawing.Font pFont)
        {
            if (pFont == null) return;
            this["font-family"] = pFont.OriginalFontName ?? pFont.Name;
            this["font-size"] = pFont.SizeInPoints.ToString("0.##", CultureInfo.InvariantCulture) + "pt";
            this["font-weight"] = pFont.Bold ? "bold" : "normal";
            this["font-style"] = pFont.Italic ? "italic" : "normal";
            this["text-decoration"] = pFont.Underline ? "underline" : (pFont.Strikeout ? "line-through" : "none");
        }

        public System.Drawing.Color GetColor(string pKey, System.Drawing.Color pDefault)
        {
            string lText = this[pKey];
            if (string.IsNullOrEmpty(lText)) return pDefault;
            try
            {
                if (lText.StartsWith("rgb", StringComparison.OrdinalIgnoreCase))
                {
                    string[] lParts = lText.Substring(lText.IndexOf('(') + 1).TrimEnd(')').Split(',');
                    return System.Drawing.Color.FromArgb(int.Parse(lParts[0].Trim()), int.Parse(lParts[1].Trim()), int.Parse(lParts[2].Trim()));
                }
                return ColorTranslator.FromHtml(lText);
            }
            catch (Exception)
            {
                return pDefault;
            }
        }

        public void SetColor(string pKey, System.Drawing.Color pColor)
        {
            this[pKey] = pColor.IsEmpty ? null : (pColor.A == 0 ? "Transparent" : ColorTranslator.ToHtml(pColor));
        }

        public TextAlignment GetAlignment()
        {
            switch ((this["text-align"] ?? "").ToLowerInvariant())
            {
                case "center": return TextAlignment.Center;
                case "right": return TextAlignment.Right;
                case "justify": return TextAlignment.Justify;
                case "general": return TextAlignment.General;
                default: return TextAlignment.Left;
            }
        }

        public void SetAlignment(TextAlignment pAlignment)
        {
            this["text-align"] = pAlignment.ToString().ToLowerInvariant();
        }

        public VerticalTextAlignment GetVerticalAlignment()
        {
            switch ((this["vertical-align"] ?? "").ToLowerInvariant())
            {
                case "middle": return VerticalTextAlignment.Middle;
                case "bottom": return VerticalTextAlignment.Bottom;
                default: return VerticalTextAlignment.Top;
            }
        }

        public void SetVerticalAlignment(VerticalTextAlignment pAlignment)
        {
            this["vertical-align"] = pAlignment.ToString().ToLowerInvariant();
        }

        #endregion
    }
}
