/*
 * File kinds for attachments, each mapped by UBLValue to its mime type text.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// MIME vrste priloga.
    /// </summary>
    public enum MimeCodeDataType
    {
        [UBLValue("application/pdf")] PDF,
        [UBLValue("text/csv")] CSV,
        [UBLValue("image/png")] PNG,
        [UBLValue("image/jpeg")] JPEG,
        [UBLValue("application/vnd.oasis.opendocument.spreadsheet")] ODS,
        /// <summary>
        /// Office spreadsheet formats are listed alongside PDF, CSV and images.
        /// </summary>
        [UBLValue("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")] XLSX
    }
}
