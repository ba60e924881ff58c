/*
 * Postal address model whose string fields and nested parts are tagged with CBC or CAC element
 * names.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class AddressType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "StreetName")]
        public string StreetName { get; set; }


        [XmlName(XmlNamespaceType.CBC, "AdditionalStreetName")]
        public string AdditionalStreetName { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CityName")]
        public string CityName { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PostalZone")]
        public string PostalZone { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CountrySubentity")]
        public string CountrySubentity { get; set; }


        /// <summary>
        /// Each AddressLineType in the list carries its own Line value, and the list itself is
        /// tagged with the CAC name AddressLine.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "AddressLine")]
        public List<AddressLineType> AddressLines { get; set; }


        /// <summary>
        /// A nested model of its own, tagged CAC rather than CBC like the plain string fields
        /// above.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "Country")]
        public CountryType Country { get; set; }
    }
}
