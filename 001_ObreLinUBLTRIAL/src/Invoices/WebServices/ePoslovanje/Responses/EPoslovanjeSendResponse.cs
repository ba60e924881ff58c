/*
 * Wraps the info of a sent invoice. On success ToXml hands the path to that info, so the saved
 * file has the info's flat layout.
 */
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;

namespace Milenex.Invoices.WebServices.ePoslovanje.Responses
{
    public class EPoslovanjeSendResponse : ResponseBase , ISendResponse
    {
        #region Mapped fields

        public IInvoiceInfoResponse InvoiceInfo { get; set; }

        #endregion

        #region CTOR

        public EPoslovanjeSendResponse() { }

        public EPoslovanjeSendResponse(string pMessage)
            : base(pMessage) { }

        #endregion

        public override void ToXml(string pXmlPath)
        {
            if (Type != ResponseType.Success)
                base.ToXml(pXmlPath);
            else
            {
                // The written Type and the choice between fields and messages come from the info's
                // own Type, not this response's; an info of another class writes nothing.
                if (pXmlPath.IsEmpty() || !(InvoiceInfo is EPoslovanjeInvoiceInfoResponse))
                    return;

                (InvoiceInfo as EPoslovanjeInvoiceInfoResponse).ToXml(pXmlPath);
            }
        }
    }
}
