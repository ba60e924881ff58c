/*
 * Project reference model with a CBC identifier and a nullable issue date whose XmlValue pattern
 * names only year, month and day.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ProjectReferenceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "IssueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? IssueDate { get; set; }
    }
}
