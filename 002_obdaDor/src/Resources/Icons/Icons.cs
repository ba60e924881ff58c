/*
 * Serves the viewer's toolbar images as static properties that all forward to Blank, so every icon
 * looks alike and each read builds a separate Bitmap.
 */
using System.Drawing;

namespace obdaDor.Resources.Icons
{
    /// <summary>
    /// Ikone alatne trake pregleda. Izvorne slike nisu dio projekta: svaka je prazna (prozirna) slika 32x32.
    /// </summary>
    public static class Icons
    {
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// These getters run on every access, so reading print twice gives two distinct bitmaps,
        /// each owned by its reader, who can dispose it without touching any other copy.
        /// </summary>
        public static Bitmap print_form => Blank();
        public static Bitmap print => Blank();
        public static Bitmap refresh => Blank();
        public static Bitmap zoom_in => Blank();
        public static Bitmap zoom_out => Blank();
        public static Bitmap previous_page => Blank();
        public static Bitmap next_page => Blank();
        public static Bitmap pan => Blank();
        public static Bitmap selection => Blank();
        public static Bitmap snapshot => Blank();
        public static Bitmap single_page_view => Blank();
        public static Bitmap continuous_page_view => Blank();
        public static Bitmap multipage_view => Blank();
        public static Bitmap page_width => Blank();
        public static Bitmap last_page => Blank();
        public static Bitmap first_page => Blank();
        public static Bitmap whole_page_zoom => Blank();
        public static Bitmap tablica => Blank();
        public static Bitmap export => Blank();
    }
}
