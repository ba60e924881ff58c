/*
 * Reference to another document: a CBC identifier, a nullable issue date and a nullable issue time
 * each with its own XmlValue pattern, a type string, a list of descriptions, and a nested CAC
 * Attachment.
 */
using System;
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class DocumentReferenceType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public IdentifierDataType ID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "IssueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? IssueDate { get; set; }


        /// <summary>
        /// Kept apart from IssueDate; this pattern names only the hour, minute and second fields.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "IssueTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? IssueTime { get; set; }


        [XmlName(XmlNamespaceType.CBC, "DocumentType")]
        public string DocumentType { get; set; }


        /// <summary>
        /// A plural property mapped to the singular element name DocumentDescription.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "DocumentDescription")]
        public List<string> DocumentDescriptions { get; set; }


        [XmlName(XmlNamespaceType.CAC, "Attachment")]
        public AttachmentType Attachment { get; set; }
    }
}
