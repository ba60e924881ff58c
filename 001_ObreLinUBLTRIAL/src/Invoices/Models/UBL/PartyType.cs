/*
 * Party model shared by CustomerPartyType, SupplierPartyType and DeliveryType. It holds an
 * endpoint identifier, four lists (identifications, names, tax schemes and legal entities), and
 * single postal address and contact models. Every property except EndpointID is a nested CAC
 * element.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PartyType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "EndpointID")]
        public IdentifierDataType EndpointID { get; set; }


        /// <summary>
        /// PartyIdentificationType and PartyNameType each wrap just one string, so these two lists
        /// amount to lists of identifiers and names.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "PartyIdentification")]
        public List<PartyIdentificationType> PartyIdentifications { get; set; }
        

        [XmlName(XmlNamespaceType.CAC, "PartyName")]
        public List<PartyNameType> PartyNames { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PostalAddress")]
        public AddressType PostalAddress { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PartyTaxScheme")]
        public List<PartyTaxSchemeType> PartyTaxSchemes { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PartyLegalEntity")]
        public List<PartyLegalEntityType> PartyLegalEntities { get; set; }


        [XmlName(XmlNamespaceType.CAC, "Contact")]
        public ContactType Contact { get; set; }
    }
}
