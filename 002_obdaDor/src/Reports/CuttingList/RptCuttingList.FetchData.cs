/*
 * Builds the customer text shown on each cutting-list report row. When a customer format template
 * is set, the fetch handler copies it, replaces each dollar-delimited token with the matching
 * partner field of the current row, writes the result into the Partner field and strips an
 * extension token from Opis.
 */
using System;
using obdaDor.Utils;
using GrapeCity.ActiveReports;

namespace obdaDor.Reports.CuttingList
{
    public partial class RptCuttingList : RptMain
    {
        private void RptFetchData(object sender, SectionReport.FetchEventArgs eArgs)
        {
            if (!Utils.Utils.IsEmpty(CustomerNameFormat))
            {
                // Restarting from the template each row keeps one row's substitutions from
                // carrying into the next.
                CustomerName = CustomerNameFormat;
                CustomerName = CustomerName.Replace("$Sifra$", Utils.Utils.ToStr(Fields["PartnerSifra"].Value, ""));
                CustomerName = CustomerName.Replace("$Naziv$", Utils.Utils.ToStr(Fields["Partner"].Value, ""));
                CustomerName = CustomerName.Replace("$Adresa$", Utils.Utils.ToStr(Fields["PartnerAdresa"].Value, ""));
                CustomerName = CustomerName.Replace("$Posta$", Utils.Utils.ToStr(Fields["PartnerPosta"].Value, ""));
                CustomerName = CustomerName.Replace("$Mjesto$", Utils.Utils.ToStr(Fields["PartnerMjesto"].Value, ""));
                CustomerName = CustomerName.Replace("$Drzava$", Utils.Utils.ToStr(Fields["PartnerDrzava"].Value, ""));
                CustomerName = CustomerName.Replace("$OIB$", Utils.Utils.ToStr(Fields["PartnerOib"].Value, ""));
                CustomerName = CustomerName.Replace("$PDVID$", Utils.Utils.ToStr(Fields["PartnerPdvID"].Value, ""));
                CustomerName = CustomerName.Replace("$MatBr$", Utils.Utils.ToStr(Fields["PartnerMatBr"].Value, ""));
                CustomerName = CustomerName.Replace("$Telefon$", Utils.Utils.ToStr(Fields["PartnerTelefon"].Value, ""));
                CustomerName = CustomerName.Replace("$Fax$", Utils.Utils.ToStr(Fields["PartnerFax"].Value, ""));
                CustomerName = CustomerName.Replace("$Gsm$", Utils.Utils.ToStr(Fields["PartnerGsm"].Value, ""));
                CustomerName = CustomerName.Replace("$Email$", Utils.Utils.ToStr(Fields["PartnerEmail"].Value, ""));
                Fields["Partner"].Value = CustomerName;
                // Opis is cleaned only when a template is set.
                Fields["Opis"].Value = Utils.Utils.ToStr(Fields["Opis"].Value, "").Replace("$_EXT_$", "");
            }
        }

        /// <summary>
        /// Adds no cleanup of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
