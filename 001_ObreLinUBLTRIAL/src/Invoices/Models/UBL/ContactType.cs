/*
 * Contact details model whose properties all carry CBC XmlName tags giving their element names.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ContactType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Telephone")]
        public string Telephone { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ElectronicMail")]
        public string ElectronicMail { get; set; }


        /// <summary>
        /// The property name is plural, but its XmlName is the singular Note.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Note")]
        public List<string> Notes { get; set; }
    }
}
