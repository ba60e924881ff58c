using System.Windows.Forms;

namespace obdaDor.Utils
{
    /// <summary>
    /// TextBox sa izvedenim svojstvima.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        #region TextBox overrides
        /// <summary>
        /// TextBox sa izvedenim svojstvima.
        /// </summary>
        public TextBoxEx()
        {
            AutoSize = false;
        }

        #endregion
    }
}
