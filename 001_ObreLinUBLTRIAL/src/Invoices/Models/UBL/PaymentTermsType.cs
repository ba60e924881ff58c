/*
 * Payment terms model holding only a list of strings under the CBC element name Note.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PaymentTermsType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "Note")]
        public List<string> Notes { get; set; }
    }
}
