/*
 * Marker interface for outbox query responses, with ToXml inherited.
 */
namespace Milenex.Invoices.WebServices.Bases
{
    /// <summary>
    /// Adds no members; it only groups responses by type.
    /// </summary>
    public interface IOutboxResponse : IResponse
    {
    }
}
