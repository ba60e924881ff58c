/*
 * Order reference model with two CBC identifiers, a copy flag, and a nullable issue date and issue
 * time, each with its own XmlValue pattern.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class OrderReferenceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "SalesOrderID")]
        public IdentifierDataType SalesOrderID { get; set; }


        /// <summary>
        /// A nullable bool, so the flag has three states: true, false or unset.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "CopyIndicator")]
        public bool? CopyIndicator { get; set; }


        [XmlName(XmlNamespaceType.CBC, "IssueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? IssueDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "IssueTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? IssueTime { get; set; }
    }
}
