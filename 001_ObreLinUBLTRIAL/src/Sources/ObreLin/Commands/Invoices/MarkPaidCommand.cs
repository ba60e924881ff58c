/*
 * Marks one invoice as paid on a given date through MojERacunService and writes the reply as XML.
 * It runs only when Type is "AUTO", the mediator is MojERacun or MojERacunFina, and both InvoiceID
 * and PaidDate are set.
 */
using System;
using Milenex.Invoices.WebServices;
using Milenex.Invoices.WebServices.ePoslovanje;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Commands.Invoices
{
    public class MarkPaidCommand : Command
    {
        public new const string Name = "MARK_PAID";

        public MarkPaidCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            ServiceBase wbs = null;
            int invoiceID = -1;
            DateTime? paidDate = null;

            //Action
            if (this.GetParamValue<string>("Type", "").Equals("AUTO"))
            {
                // EPoslovanje is not in this list, so with that mediator wbs stays null and no
                // call is made.
                if (AppInParameters.Mediator == MediatorType.MojERacun || AppInParameters.Mediator == MediatorType.MojERacunFina)
                {
                    wbs = new Milenex.Invoices.WebServices.MojERacunService(AppInParameters.WebServiceBaseUri, AppInParameters.WebServiceSenderUsername, AppInParameters.WebServiceSenderPassword,
                        AppInParameters.WebServiceSenderCompanyId, AppInParameters.WebServiceSenderCompanyBu, AppInParameters.WebServiceSenderSoftwareId);

                    if (AppInParameters.InvoiceID.HasValue)
                    {
                        invoiceID = AppInParameters.InvoiceID.Value;
                    }

                    if (AppInParameters.PaidDate.HasValue)
                    {
                        paidDate = AppInParameters.PaidDate.Value;
                    }
                }
            }

            // All three values are required; a missing ID or date skips the call, and the method
            // returns false either way.
            if (wbs != null && invoiceID != -1 && paidDate != null)
            {
                // The ?. skips writing when MarkPaid returns null.
                wbs.MarkPaid(invoiceID, paidDate.Value)?.ToXml(AppInParameters.OutFilePath);
            }

            return false;
        }
    }
}
