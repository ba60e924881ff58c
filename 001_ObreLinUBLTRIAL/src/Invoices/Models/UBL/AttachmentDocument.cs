/*
 * Models an attached document that wraps a file for sending. It holds version and profile
 * identifiers, issue date and time, notes, the parent document's ID, the sender and receiver
 * parties, and the attachment itself.
 */
using System;
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// UBL AttachedDocument (priloženi dokument).
    /// </summary>
    public class AttachmentDocument : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "UBLVersionID")]
        public string UBLVersionID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "CustomizationID")]
        public string CustomizationID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ProfileID")]
        public string ProfileID { get; set; }


        /// <summary>
        /// The property is named Id, but its tagged element name is ID.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "ID")]
        public string Id { get; set; }


        /// <summary>
        /// IssueDate and IssueTime are both DateTime?. Only their format strings differ, so one
        /// value can fill both. With "yyyy-MM-dd" the time part is dropped.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "IssueDate")]
        [XmlValue("yyyy-MM-dd")]
        public DateTime? IssueDate { get; set; }


        /// <summary>
        /// HH is the 24-hour clock, so a value at 14:05:09 formats as "14:05:09" and the date part
        /// is dropped.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "IssueTime")]
        [XmlValue("HH:mm:ss")]
        public DateTime? IssueTime { get; set; }


        /// <summary>
        /// A list of strings, all tagged with the same Note name.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "Note")]
        public List<string> Notes { get; set; }


        [XmlName(XmlNamespaceType.CBC, "ParentDocumentID")]
        public string ParentDocumentID { get; set; }


        /// <summary>
        /// SenderParty and ReceiverParty share PartyType; only their tagged names tell them apart.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "SenderParty")]
        public PartyType SenderParty { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ReceiverParty")]
        public PartyType ReceiverParty { get; set; }


        [XmlName(XmlNamespaceType.CAC, "Attachment")]
        public AttachmentType Attachment { get; set; }
    }
}
