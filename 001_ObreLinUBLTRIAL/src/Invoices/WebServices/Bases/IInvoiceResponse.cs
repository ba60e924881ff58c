/*
 * Marker interface for invoice responses, with ToXml inherited.
 */
namespace Milenex.Invoices.WebServices.Bases
{
    /// <summary>
    /// Adds no members; it only groups responses by type.
    /// </summary>
    public interface IInvoiceResponse : IResponse
    {
    }
}
