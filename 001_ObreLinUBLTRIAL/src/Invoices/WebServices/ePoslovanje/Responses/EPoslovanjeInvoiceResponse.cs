/*
 * Carries a downloaded invoice document. On success ToXml saves that document unchanged, with no
 * Response wrapper, and on failure it writes the base status and messages.
 */
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using System.Xml.Linq;

namespace Milenex.Invoices.WebServices.ePoslovanje.Responses
{
    public class EPoslovanjeInvoiceResponse : ResponseBase, IInvoiceResponse
    {
        #region Mapped fields
        
        public XDocument InvoiceXml { get; set; }

        #endregion

        #region CTOR

        public EPoslovanjeInvoiceResponse() { }

        public EPoslovanjeInvoiceResponse(ResponseType pType, XDocument pDocument)
        {
            Type = pType;
            InvoiceXml = pDocument;
        }

        public EPoslovanjeInvoiceResponse(string pMessage)
            : base(pMessage) { }

        #endregion
        
        public override void ToXml(string pXmlPath)
        {
            if (Type != ResponseType.Success)
                base.ToXml(pXmlPath);
            else
            {
                // Nothing is written when there is no path or no document, so a success with a
                // null document leaves no file.
                if (pXmlPath.IsEmpty() || InvoiceXml == null)
                    return;

                InvoiceXml.Save(pXmlPath);
            }
        }
    }
    
}
