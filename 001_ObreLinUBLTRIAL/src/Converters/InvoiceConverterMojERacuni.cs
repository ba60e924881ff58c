/*
 * Turns a simple invoice into the moj-eRačun outgoing envelope. The base Fina converter builds the
 * UBL Invoice first. This code then adds the buyer's e-mail as the accounting contact and moves
 * the first additional document reference out of the invoice into the attached document. It wraps
 * both in OutgoingInvoicesData with "9934:"-prefixed supplier and buyer ids. The base result must
 * carry at least one additional document reference, because index 0 is read without a check.
 */
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.MojERacun;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Utilities;
using ObreLin.Models;

namespace ObreLin.Converters
{
    /// <summary>
    /// moj-eRačun: the Fina UBL invoice in the OutgoingInvoicesData envelope, with the buyer's e-mail as
    /// AccountingContact and the invoice's visualisation (PDF) as the AttachedDocument.
    /// </summary>
    public class InvoiceConverterMojERacuni : InvoiceConverterFina
    {
        public override IInvoice GetInvoice(SInvoice pSInvoice)
        {
            // If the base converter returns null or an IInvoice of another type, the cast gives
            // null and null is returned before any envelope is built.
            var invoice = base.GetInvoice(pSInvoice) as Invoice;
            if (invoice == null) return null;

            // Only a non-empty e-mail sets AccountingContact; otherwise whatever the base
            // converter put there stays.
            if (!pSInvoice.Customer.Email.IsEmpty())
            {
                invoice.AccountingCustomerParty.AccountingContact = new ContactType
                {
                    ElectronicMail = pSInvoice.Customer.Email
                };
            }

            // the visualisation is the first additional document reference; moj-eRačun takes it as the AttachedDocument
            DocumentReferenceType visualisation = invoice.AdditionalDocumentReferences[0];
            // The reference is read before it is removed, so its Attachment survives for the
            // attached document below.
            invoice.AdditionalDocumentReferences.RemoveAt(0);
            if (invoice.AdditionalDocumentReferences.IsEmpty())
            {
                // With one reference before the removal, the list is now empty and is replaced by
                // null rather than kept as an empty list.
                invoice.AdditionalDocumentReferences = null;
            }

            // pSInvoice.Id serves as SupplierInvoiceID, attached document Id and ParentDocumentID
            // alike; both party ids are the OIB with the literal "9934:" in front.
            return new OutgoingInvoicesData
            {
                Header = new HeaderDataType
                {
                    SupplierID = "9934:" + pSInvoice.Seller.Oib,
                    InvoiceType = "1"
                },
                OutgoingInvoice = new OutgoingInvoiceDataType
                {
                    SupplierInvoiceID = pSInvoice.Id,
                    BuyerID = "9934:" + pSInvoice.Customer.Oib,
                    InvoiceEnvelope = new InvoiceEnvelopeDataType
                    {
                        Invoice = invoice
                    },
                    AttachedDocumentEnvelope = new AttachedDocumentEnvelopeDataType
                    {
                        AttachedDocument = new AttachmentDocument
                        {
                            Id = pSInvoice.Id,
                            IssueDate = pSInvoice.IssueDateTime,
                            ParentDocumentID = pSInvoice.Id,
                            SenderParty = invoice.AccountingSupplierParty.Party,
                            ReceiverParty = invoice.AccountingCustomerParty.Party,
                            Attachment = visualisation.Attachment
                        }
                    }
                }
            };
        }
    }
}
