/*
 * Customer role model that wraps a nested PartyType and a ContactType, both tagged in the CAC
 * namespace.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class CustomerPartyType : IInvoice
    {
        [XmlName(XmlNamespaceType.CAC, "Party")]
        public PartyType Party { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AccountingContact")]
        public ContactType AccountingContact { get; set; }
    }
}
