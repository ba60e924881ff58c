/*
 * Lists the outbox's invoices. On success ToXml builds the shared Response root and appends one
 * Invoice element per entry, while any other status falls back to the base message output.
 */
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Milenex.Invoices.WebServices.ePoslovanje.Responses
{
    public class EPoslovanjeOutboxResponse : ResponseBase, IOutboxResponse
    {
        #region Mapped fields

        /// <summary>
        /// Informacije o računima.
        /// </summary>
        public List<IInvoiceInfoResponse> InvoiceInfos { get; set; }

        #endregion

        #region CTOR

        public EPoslovanjeOutboxResponse() { }

        public EPoslovanjeOutboxResponse(string pMessage)
            : base(pMessage) { }

        #endregion

        public override void ToXml(string pXmlPath)
        {
            if (Type != ResponseType.Success)
                base.ToXml(pXmlPath);
            else
            {
                if (pXmlPath.IsEmpty())
                    return;

                XDocument xml = GetXml();

                if (!InvoiceInfos.IsEmpty())
                {
                    foreach (IInvoiceInfoResponse info in InvoiceInfos)
                    {
                        // Only the ePoslovanje info type can render itself here; entries of any
                        // other IInvoiceInfoResponse type are skipped without notice, so the file
                        // may hold fewer Invoice elements than the list has entries.
                        EPoslovanjeInvoiceInfoResponse epiInfo = info as EPoslovanjeInvoiceInfoResponse;
                        if (epiInfo != null)
                            xml.Root.Add(epiInfo.GetXmlElement());
                    }
                    
                }

                xml.Save(pXmlPath);
            }
        }
    }
}
