/*
 * Export formats; None comes first, so it is the enum's default value.
 */
namespace obdaDor
{
    public enum ExportType
    {
        None,
        Pdf,
        Rtf,
        Html,
        Txt,
        Excel
    }
}
