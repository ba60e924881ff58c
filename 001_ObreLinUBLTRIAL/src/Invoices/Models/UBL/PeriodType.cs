/*
 * Period model with a nullable start and end date and time, each with a date-only or time-only
 * XmlValue pattern.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PeriodType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "StartDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? StartDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "StartTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? StartTime { get; set; }


        [XmlName(XmlNamespaceType.CBC, "EndDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? EndDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "EndTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? EndTime { get; set; }



        /// <summary>
        /// Kept because declaring the two-argument constructor removes the implicit parameterless
        /// one that new PeriodType() and object initializers need.
        /// </summary>
        public PeriodType()
        {

        }

        /// <summary>
        /// Sets only the two dates; StartTime and EndTime stay null.
        /// </summary>
        public PeriodType(DateTime pStartDate, DateTime pEndDate)
        {
            this.StartDate = pStartDate;
            this.EndDate = pEndDate;
        }
    }
}
