/*
 * Card account model whose four properties each carry an XmlName in the CBC namespace; the
 * nullable ExpiryDate also carries an XmlValue pattern that names only year, month and day fields.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class CardAccountType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "PrimaryAccountNumberID")]
        public IdentifierDataType PrimaryAccountNumberID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ExpiryDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? ExpiryDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CV2ID")]
        public IdentifierDataType CV2ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "HolderName")]
        public string HolderName { get; set; }
    }
}
