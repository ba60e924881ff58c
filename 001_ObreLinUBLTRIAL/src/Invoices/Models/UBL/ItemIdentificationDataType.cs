/*
 * Item identification model whose ID and ExtendedID are plain CBC strings rather than
 * IdentifierDataType values.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ItemIdentificationDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public string Id { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ExtendedID")]
        public string ExtendedID { get; set; }
    }
}
