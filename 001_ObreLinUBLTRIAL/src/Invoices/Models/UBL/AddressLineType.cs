/*
 * One free-text address line, tagged as the CBC element Line.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class AddressLineType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "Line")]
        public string Line { get; set; }
    }
}
