namespace obdaDor.Utils
{
    /// <summary>
    /// Postavke zajedničke cijeloj aplikaciji.
    /// </summary>
    public static class AppSettings
    {
        private static string _fontName = "DejaVu Sans";

        /// <summary>
        /// Font svih tekstova reporta (postavka FontName); prazna vrijednost ostavlja dosadašnji font.
        /// </summary>
        public static string FontName
        {
            get { return _fontName; }
            set { if (!string.IsNullOrEmpty(value)) _fontName = value; }
        }

        /// <summary>
        /// Stavka zoom liste: širina stranice (zoom -1).
        /// </summary>
        public static string VarPageWidth { get; } = "Širina stranice";

        /// <summary>
        /// Stavka zoom liste: cijela stranica (zoom -2).
        /// </summary>
        public static string VarWholePage { get; } = "Cijela stranica";
    }
}
