/*
 * Queries invoice information from the configured mediator's web service and writes the reply as
 * XML to OutFilePath. It acts only when Type is "AUTO" and the mediator is MojERacun,
 * MojERacunFina or EPoslovanje. The query form is picked from whichever AppInParameters filters
 * are set.
 */
using System;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices;
using Milenex.Invoices.WebServices.ePoslovanje;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Commands.Invoices
{
    public class GetInfoCommand : Command
    {
        public new const string Name = "GET_INFO";

        public GetInfoCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            ServiceBase wbs = null;
            int invoiceID = -1;
            string invoiceCode = null;
            DateTime? filterFrom = null, filterTo = null;
            // None is the marker for "no state filter" in the selection below.
            DocumentStateType documentState = DocumentStateType.None;

            //Action
            if (this.GetParamValue<string>("Type", "").Equals("AUTO"))
            {
                if (AppInParameters.Mediator == MediatorType.MojERacun || AppInParameters.Mediator == MediatorType.MojERacunFina || AppInParameters.Mediator == MediatorType.EPoslovanje)
                {
                    if (AppInParameters.Mediator == MediatorType.EPoslovanje)
                    {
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

                    if (!AppInParameters.InvoiceCode.IsEmpty())
                    {
                        invoiceCode = AppInParameters.InvoiceCode;
                    }

                    if (AppInParameters.FilterFrom.HasValue)
                    {
                        filterFrom = AppInParameters.FilterFrom;
                    }

                    if (AppInParameters.FilterTo.HasValue)
                    {
                        filterTo = AppInParameters.FilterTo;
                    }

                    if (AppInParameters.StateID.HasValue)
                    {
                        // StateID is cast straight to the enum, so its numbers must match
                        // DocumentStateType values.
                        documentState = (DocumentStateType)AppInParameters.StateID.Value;
                    }
                }
            }

            // Only the first matching form is used: ID, then code with year, then a date range,
            // then a state, otherwise an unfiltered query. For example, with both InvoiceID and
            // InvoiceCode set, only the ID query runs.
            if (wbs != null)
            {
                if (invoiceID != -1)
                {
                    wbs.GetInfo(invoiceID)?.ToXml(AppInParameters.OutFilePath);
                }
                else if (!invoiceCode.IsEmpty())
                {
                    wbs.GetInfo(invoiceCode, AppInParameters.InvoiceYear)?.ToXml(AppInParameters.OutFilePath);
                }
                else if (filterFrom.HasValue && filterTo.HasValue)
                {
                    wbs.GetInfo(filterFrom.Value, filterTo.Value)?.ToXml(AppInParameters.OutFilePath);
                }
                else if (documentState != DocumentStateType.None)
                {
                    wbs.GetInfo(documentState)?.ToXml(AppInParameters.OutFilePath);
                }
                else
                {
                    // Reached when no filter is set; the reply is still written if the service
                    // returns one.
                    wbs.GetInfo()?.ToXml(AppInParameters.OutFilePath);
                }
            }

            // Returns false in every case.
            return false;
        }
    }
}
