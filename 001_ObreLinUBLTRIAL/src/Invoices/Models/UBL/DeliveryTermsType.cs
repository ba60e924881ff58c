/*
 * Delivery terms model with a CBC identifier and two CBC string lists whose element names match
 * their property names exactly.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class DeliveryTermsType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "SpecialTerms")]
        public List<string> SpecialTerms { get; set; }


        [XmlName(XmlNamespaceType.CBC, "LossRisk")]
        public List<string> LossRisk { get; set; }
    }
}
