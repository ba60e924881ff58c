/*
 * Wraps one party identifier, held as a plain CBC string.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PartyIdentificationType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public string ID { get; set; }
    }
}
