/*
 * Extension content model of three plain strings, the only properties in this document tagged with
 * the EXT namespace instead of CBC or CAC.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ExtensionContentType : IInvoice
    {
        [XmlName(XmlNamespaceType.EXT, "InvoiceIssuePlace")]
        public string InvoiceIssuePlace { get; set; }


        [XmlName(XmlNamespaceType.EXT, "InvoiceIssuer")]
        public string InvoiceIssuer { get; set; }


        [XmlName(XmlNamespaceType.EXT, "IssuerLogo")]
        public string IssuerLogo { get; set; }
    }
}
