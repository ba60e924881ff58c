/*
 * Holds one invoice's delivery state, filled from the service's JSON through the JsonProperty
 * names, and renders it to XML in two shapes. When Type is Success, ToXml writes the fields
 * straight under the shared Response root; otherwise it defers to the base message output.
 * GetXmlElement wraps the same fields in an Invoice element so that several invoices can sit under
 * one root. The two element lists have the same names and order, so a change to one must be made
 * in the other.
 */
using Newtonsoft.Json;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using System;
using System.Xml.Linq;

namespace Milenex.Invoices.WebServices.ePoslovanje.Responses
{
    public class EPoslovanjeInvoiceInfoResponse : ResponseBase, IInvoiceInfoResponse
    {
        #region Mapped fields

        #region Invoice info

        [JsonProperty("ID")]
        public int Id { get; set; }

        [JsonProperty("DocumentId")]
        public string DocumentID { get; set; }

        [JsonProperty("Status")]
        public int StateID { get; set; }

        [JsonProperty("RecipientVatId")]
        public string RecipientNumber { get; set; }

        [JsonProperty("RecipientName")]
        public string RecipientName { get; set; }

        [JsonProperty("RecipientBusinessUnit")]
        public string RecipientBusinessUnit { get; set; }

        /// <summary>
        /// A null time gives an empty element, since XElement ignores null content, and a set value
        /// is written in XML date-time form.
        /// </summary>
        [JsonProperty("CreatedTime")]
        public DateTime? Created { get; set; }

        [JsonProperty("SentTime")]
        public DateTime? Sent { get; set; }

        [JsonProperty("DownloadLinkClicked")]
        public bool IsDownloadLinkCliked { get; set; }

        [JsonProperty("DocumentProcessStatus")]
        public int? ProcessStateID { get; set; }

        [JsonProperty("RejectReason")]
        public string RejectReason { get; set; }

        #endregion

        #endregion

        #region CTOR

        public EPoslovanjeInvoiceInfoResponse() { }

        public EPoslovanjeInvoiceInfoResponse(string pMessage)
            : base(pMessage) { }

        #endregion

        /// <summary>
        /// Only a successful response has invoice fields to write; an error keeps the Response root
        /// with Message children from the base.
        /// </summary>
        public override void ToXml(string pXmlPath)
        {
            if (Type != ResponseType.Success)
                base.ToXml(pXmlPath);
            else
            {
                if (pXmlPath.IsEmpty())
                    return;

                XDocument xml = GetXml();
                // Element names differ from the JSON names: Id is written as ElectronicId,
                // DocumentID as DocumentNr and RecipientNumber as RecipientBusinessNumber.
                xml.Root.Add(new XElement("ElectronicId", Id),
                    new XElement("DocumentNr", DocumentID),
                    new XElement("StatusId", StateID),
                    new XElement("RecipientBusinessNumber", RecipientNumber),
                    new XElement("RecipientBusinessUnit", RecipientBusinessUnit),
                    new XElement("RecipientBusinessName", RecipientName),
                    new XElement("Created", Created),
                    new XElement("Sent", Sent),
                    new XElement("ProcessStateID", ProcessStateID),
                    new XElement("RejectReason", RejectReason)
                    );
                xml.Save(pXmlPath);
            }
        }

        /// <summary>
        /// Ignores Type, so EPoslovanjeOutboxResponse can list every info it holds whatever its
        /// status.
        /// </summary>
        public XElement GetXmlElement()
        {
            return new XElement("Invoice", new XElement("ElectronicId", Id),
                        new XElement("DocumentNr", DocumentID),
                        new XElement("StatusId", StateID),
                        new XElement("RecipientBusinessNumber", RecipientNumber),
                        new XElement("RecipientBusinessUnit", RecipientBusinessUnit),
                        new XElement("RecipientBusinessName", RecipientName),
                        new XElement("Created", Created),
                        new XElement("Sent", Sent),
                        new XElement("ProcessStateID", ProcessStateID),
                        new XElement("RejectReason", RejectReason)
                        );
        }
    }
}
