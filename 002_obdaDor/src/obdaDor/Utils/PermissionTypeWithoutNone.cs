/*
 * Lists the eleven formatting properties a Permission can target, numbered 0 to 10.
 */
namespace obdaDor.Utils {
    // ----------------------------------------------------------------------------------------
    /// <summary>
    /// Enumerates the kinds of formatting permissions.
    /// </summary>
    public enum PermissionType {
        /// <summary>
        /// Explicit numbers keep each member's value fixed even if members are reordered.
        /// </summary>
        Width = 0,
        Height = 1,
        Top = 2,
        Left = 3,
        BackColor = 4,
        ForeColor = 5,
        RAlign = 6,
        FontName = 7,
        FontSize = 8,
        FontBold = 9,
        FontItalic = 10
    }
}
