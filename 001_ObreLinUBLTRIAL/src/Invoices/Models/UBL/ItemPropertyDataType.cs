/*
 * Extra item property model; its ID, Name and Value are all plain strings tagged with CBC element
 * names.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ItemPropertyDataType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public string Id { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Value")]
        public string Value { get; set; }
    }
}
