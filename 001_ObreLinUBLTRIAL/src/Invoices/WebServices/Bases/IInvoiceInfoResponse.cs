/*
 * Marker interface for responses that carry invoice information, with ToXml inherited.
 */
namespace Milenex.Invoices.WebServices.Bases
{
    /// <summary>
    /// Adds no members; it only groups responses by type.
    /// </summary>
    public interface IInvoiceInfoResponse : IResponse
    {
    }
}
