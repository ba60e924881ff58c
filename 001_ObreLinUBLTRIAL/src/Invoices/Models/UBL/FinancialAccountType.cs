/*
 * Payee account model with a CBC identifier, name and currency code, plus a nested CAC branch
 * model.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class FinancialAccountType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        /// <summary>
        /// Declared nullable, so the currency can be left unset; it is tagged with
        /// XmlValue(ValueAttribute) like the code fields.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "CurrencyCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CurrencyDataType? CurrencyCode { get; set; }


        [XmlName(XmlNamespaceType.CAC, "FinancialInstitutionBranch")]
        public BranchType FinancialInstitutionBranch { get; set; }
    }
}
