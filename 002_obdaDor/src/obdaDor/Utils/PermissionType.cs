/*
 * Enumerates size, position, font and color properties plus RAlign, numbered upward after None.
 */
namespace obdaDor.Utils
{
    public enum PermissionType
    {
        None, //(0)
        Width,
        Height,
        Top,
        Left,
        FontName,
        FontSize,
        FontBold,
        FontItalic,
        BackColor,
        ForeColor,
        RAlign
    }
}
