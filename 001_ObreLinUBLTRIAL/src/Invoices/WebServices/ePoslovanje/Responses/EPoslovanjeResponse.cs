/*
 * Response with only a status and, on error, messages; it keeps the base ToXml, so its output is a
 * Response root with Type and any Message children.
 */
using Milenex.Invoices.WebServices.Bases;
using System;

namespace Milenex.Invoices.WebServices.ePoslovanje.Responses
{
    public class EPoslovanjeResponse : ResponseBase
    {
        #region CTOR

        public EPoslovanjeResponse() { }

        public EPoslovanjeResponse(ResponseType pType)
        {
            Type = pType;
        }

        public EPoslovanjeResponse(string pMessage)
            : base(pMessage) { }

        #endregion
    }
}
