/*
 * Legal entity model with the registration name and legal form as CBC strings, and the company
 * identifier as an IdentifierDataType instead of a string.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PartyLegalEntityType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "RegistrationName")]
        public string RegistrationName { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CompanyID")]
        public IdentifierDataType CompanyID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CompanyLegalForm")]
        public string CompanyLegalForm { get; set; }
    }
}
