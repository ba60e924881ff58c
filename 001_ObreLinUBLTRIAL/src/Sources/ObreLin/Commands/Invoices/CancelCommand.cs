/*
 * Cancels one invoice through the web service of the configured mediator and writes the service
 * reply as XML. Nothing happens unless the Type parameter equals "AUTO" and the mediator is
 * MojERacun, MojERacunFina or EPoslovanje. The invoice ID comes from AppInParameters.
 */
using Milenex.Invoices.WebServices;
using Milenex.Invoices.WebServices.ePoslovanje;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Commands.Invoices
{
    /// <summary>
    /// Declares only a Type parameter; every other input comes from the static AppInParameters.
    /// </summary>
    public class CancelCommand : Command
    {
        public new const string Name = "CANCEL";

        public CancelCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            ServiceBase wbs = null;
            int invoiceID = -1;

            //Action
            if (this.GetParamValue<string>("Type", "").Equals("AUTO"))
            {
                if (AppInParameters.Mediator == MediatorType.MojERacun || AppInParameters.Mediator == MediatorType.MojERacunFina || AppInParameters.Mediator == MediatorType.EPoslovanje)
                {
                    if (AppInParameters.Mediator == MediatorType.EPoslovanje)
                    {
                        // Only the EPoslovanje client also takes the authorization key; both
                        // clients are used through the ServiceBase type.
                        wbs = new EPoslovanjeService(AppInParameters.WebServiceAuthorizationKey, AppInParameters.WebServiceBaseUri, AppInParameters.WebServiceSenderUsername, AppInParameters.WebServiceSenderPassword, AppInParameters.WebServiceSenderCompanyId,
                            AppInParameters.WebServiceSenderCompanyBu, AppInParameters.WebServiceSenderSoftwareId);
                    }
                    else
                    {
                        wbs = new Milenex.Invoices.WebServices.MojERacunService(AppInParameters.WebServiceBaseUri, AppInParameters.WebServiceSenderUsername, AppInParameters.WebServiceSenderPassword,
                            AppInParameters.WebServiceSenderCompanyId, AppInParameters.WebServiceSenderCompanyBu, AppInParameters.WebServiceSenderSoftwareId);
                    }

                    if (AppInParameters.InvoiceID.HasValue)
                    {
                        invoiceID = AppInParameters.InvoiceID.Value;
                    }
                }
            }

            // Without both a client and an ID there is no call; for example, with the mediator set
            // but InvoiceID absent, invoiceID stays -1.
            if (wbs != null && invoiceID != -1)
            {
                if (AppInParameters.Mediator == MediatorType.EPoslovanje)
                {
                    // The ?. skips writing when Cancel returns null.
                    wbs.Cancel(invoiceID)?.ToXml(AppInParameters.OutFilePath);
                }
                else
                {
                    wbs.Cancel(invoiceID)?.ToXml(AppInParameters.OutFilePath);
                }
            }

            // Returns false whether or not the cancel ran.
            return false;
        }
    }
}
