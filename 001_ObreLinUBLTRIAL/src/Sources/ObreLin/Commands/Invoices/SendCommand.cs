/*
 * SEND command: for Type AUTO and a mediator of EPoslovanje, MojERacun or MojERacunFina, it builds
 * the matching service client from AppInParameters. It sends the file at InFilePath and writes the
 * response as XML to OutFilePath. Any other type, or the Undefined mediator, leaves the client
 * null and nothing is sent.
 */
using Milenex.Invoices.WebServices;
using Milenex.Invoices.WebServices.ePoslovanje;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Commands.Invoices
{
    public class SendCommand : Command
    {
        public const string Name = "SEND";

        public SendCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            ServiceBase wbs = null;

            //Action
            if (this.GetParamValue<string>("Type", "").Equals("AUTO"))
            {
                if (AppInParameters.Mediator == MediatorType.MojERacun || AppInParameters.Mediator == MediatorType.MojERacunFina || AppInParameters.Mediator == MediatorType.EPoslovanje)
                {
                    if (AppInParameters.Mediator == MediatorType.EPoslovanje)
                    {
                        // The EPoslovanje client takes the authorization key first and the base
                        // URI second, unlike the moj-eRačun client.
                        wbs = new EPoslovanjeService(AppInParameters.WebServiceAuthorizationKey, AppInParameters.WebServiceBaseUri, AppInParameters.WebServiceSenderUsername, AppInParameters.WebServiceSenderPassword, AppInParameters.WebServiceSenderCompanyId,
                            AppInParameters.WebServiceSenderCompanyBu, AppInParameters.WebServiceSenderSoftwareId);
                    }
                    else
                    {
                        // MojERacun and MojERacunFina share this client; only the converter
                        // differs.
                        wbs = new Milenex.Invoices.WebServices.MojERacunService(AppInParameters.WebServiceBaseUri, AppInParameters.WebServiceSenderUsername, AppInParameters.WebServiceSenderPassword,
                            AppInParameters.WebServiceSenderCompanyId, AppInParameters.WebServiceSenderCompanyBu, AppInParameters.WebServiceSenderSoftwareId);
                    }
                }
            }

            if (wbs != null)
            {
                // The null-conditional operator skips ToXml when Send returns null.
                wbs.Send(AppInParameters.InFilePath)?.ToXml(AppInParameters.OutFilePath);
            }

            return false;
        }
    }
}
