/*
 * Empty abstract base type for invoice exporters; it declares no members.
 */
namespace Milenex.Invoices.Exports
{
	public abstract class InvoiceExporterBase
	{
	}
}
