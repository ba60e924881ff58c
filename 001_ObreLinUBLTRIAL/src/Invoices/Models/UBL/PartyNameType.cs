/*
 * Wraps one party name as a plain CBC string.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PartyNameType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }
    }
}
