/*
 * Holds a request's status and messages and writes them as XML. GetXml builds a document whose
 * root Response element carries Type as an attribute, and ToXml adds one Message child per message
 * before saving. Subclasses reuse GetXml for their own success output and fall back to this ToXml
 * otherwise.
 */
using Milenex.Invoices.Utilities;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Milenex.Invoices.WebServices.Bases
{
    public class ResponseBase : IResponse
    {
        #region Mapped fields

        /// <summary>
        /// Status zahteve.
        /// </summary>
        public ResponseType Type { get; set; }

        public List<MessageResponse> Messages { get; set; }

        #endregion

        #region CTOR

        public ResponseBase() { }

        public ResponseBase(ResponseType pType)
        {
            Type = pType;
        }

        /// <summary>
        /// A plain text error builds a failed response with exactly one message.
        /// </summary>
        public ResponseBase(string pMessage)
        {
            Type = ResponseType.Error;
            Messages = new List<MessageResponse> { new MessageResponse(pMessage) };
        }

        #endregion

        public virtual void ToXml(string pXmlPath)
        {
            if (pXmlPath.IsEmpty())
                return;

            XDocument xml = GetXml();

            if (!Messages.IsEmpty())
            {
                foreach (MessageResponse item in Messages)
                {
                    // For example, Message "Timeout" with Description "retry" gives
                    // <Message>Timeout [retry]</Message>, and an empty description leaves the
                    // brackets out.
                    xml.Root.Add(new XElement("Message", item.Message + (item.Description.IsEmpty() ? "" : " [" + item.Description + "]")));
                }
            }
            xml.Save(pXmlPath);
        }

        protected XDocument GetXml()
        {
            XDocument xml = new XDocument(new XDeclaration("1.0", "UTF-8", ""));
            xml.Add(new XElement("Response", new XAttribute("Type", Type.ToString())));
            return xml;
        }
    }
}
