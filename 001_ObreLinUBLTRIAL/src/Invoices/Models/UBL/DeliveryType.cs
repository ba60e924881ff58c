/*
 * Delivery model holding a nullable date, a nullable time, and nested CAC location and party
 * models.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class DeliveryType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ActualDeliveryDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? ActualDeliveryDate { get; set; }


        /// <summary>
        /// Stored as a full DateTime, but its HH:mm:ss pattern names only 24-hour hour, minute and
        /// second fields.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "ActualDeliveryTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? ActualDeliveryTime { get; set; }


        [XmlName(XmlNamespaceType.CAC, "DeliveryLocation")]
        public LocationType DeliveryLocation { get; set; }


        [XmlName(XmlNamespaceType.CAC, "DeliveryParty")]
        public PartyType DeliveryParty { get; set; }
    }
}
