using System;
using System.Xml.XPath;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;

namespace Milenex.Invoices.WebServices {
    /// <summary>
    /// Abstraktna klasa za uporabo pri klicanju spletnih storitev.
    /// </summary>
    public abstract class ServiceBase {
        /// <summary>
        /// Pot do diskovne mape kamor se bodo spravljali LOG-i klicanega SI-FIN servisa.
        /// </summary>
        private string _logDirectoryPath { get; set; }
        /// <summary>
        /// Vrednost, ki označuje, ali je vklopljen način LOG-a pri kličanju SI-FIN servisa.
        /// Glede na vrednost <see cref="LogDirectoryPath"/> lahko LOG-i pišejo na responsni objekt
        /// dobljen iz klicanja ali pa na datoteko na disku v izbrano lokacijo.
        /// </summary>
        public bool IsLogMode { get; set; }
        /// <summary>
        /// Mapa LOG-ov klicanja SI-FIN servisa. Če prazno ali null potem pa se LOG-i pišejo v
        /// responsni objekt klicanja.
        /// </summary>
        public string LogDirectoryPath {
            // Returned as stored. Callers test it with IsEmpty, so null and an empty string both
            // mean that no log folder is set.
            get { return _logDirectoryPath; }
            // No trimming and no check that the folder exists. The EPoslovanje service writes
            // LogResponse.txt here from its error handler, so the path must point to a writable,
            // existing folder for that write to succeed.
            set { _logDirectoryPath = value; }
        }
        /// <summary>
        /// Pooblastitev za kličanje SI-FIN servisov.
        /// </summary>
        public string SenderAuthorizationApiKey { get; set; }
        /// <summary>
        /// Uporabniško ime za kličanje SI-FIN servisov.
        /// </summary>
        public string SenderUsername { get; set; }
        /// <summary>
        /// Geslo za kličanje SI-FIN servisov.
        /// </summary>
        public string SenderPassword { get; set; }
        /// <summary>
        /// Matična številka podjetja za katerega se kliče SI-FIN servis.
        /// </summary>
        public string SenderCompanyId { get; set; }
        /// <summary>
        /// Poslovna enota podjetja za katerega se kliče SI-FIN servis.
        /// </summary>
        public string SenderCompanyBu { get; set; }
        /// <summary>
        /// Naziv računalniške/softverske opreme ki kliče SI-FIN servis.
        /// </summary>
        public string SenderSoftwareId { get; set; }
        /// <summary>
        /// Osnovni URI pri klicanju SI-FIN servisa. To je ponavadi pot do spletne aplikacije.
        /// </summary>
        public Uri BaseUri { get; set; } = new Uri("https://demo.moj-eracun.hr/hr/");
        /// <summary>
        /// Metoda za klicanje SEND SI-FIN servisa, ki pošlje elektronski račun prejemniku.
        /// </summary>
        /// <param name="pFilePath">Pot do datoteke elektronskega računa, ki se bo poslal prejemniku.</param>
        public virtual ISendResponse Send(string pFilePath) => null;
        /// <summary>
        /// Metoda za klicanje RESEND SI-FIN servisa, ki ponovno pošlje elektronski račun prejemniku.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator elektronskega računa, ki se bo
        /// ponovno poslal prejemniku.</param>
        public virtual IResponse Resend(int pInvoiceID) => null;
        /// <summary>
        /// Metoda za klicanje CANCEL SI-FIN servisa, ki prekliče elektronski račun prejemniku.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator elektronskega računa, ki se bo
        /// preklical prejemniku.</param>
        public virtual IResponse Cancel(int pInvoiceID) => null;
        /// <summary>
        /// Metoda za klicanje MARK-PAID SI-FIN servisa, ki srq računu omogoči stanje PLAČAN.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator elektronskega računa, ki se bo
        /// stanje PLAČAN.</param>
        /// <param name="pPayDate">Datum plačila elektronskega računa.</param>
        public virtual IResponse MarkPaid(int pInvoiceID, DateTime pPayDate) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX  SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun pošiljatelja v odvisnosti od filtra.
        /// </summary>
        public virtual IOutboxResponse GetInfo() => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX  SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun pošiljatelja v odvisnosti od filtra.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator določenega elektronskega
        /// računa pošiljatelja.</param>
        public virtual IOutboxResponse GetInfo(int pInvoiceID) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX  SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun pošiljatelja v odvisnosti od filtra.
        /// </summary>
        /// <param name="pInvoiceCode">Šifra ki vsebuje, E=E-račun, I=E-izpis, V=E-valuta,
        /// D=E-KNJIŽNO DOBROPISNO, Z=E-KNJIŽNO ZADOLŽBO, P=E-PONUDBA, N=E-naročilo,
        /// R=E-RAČUN GLAVKAR,U=E-UPOMIN ...</param>
        /// <param name="pInvoiceYear">Leto izdelave elektronskega računa pošiljatelja.</param>
        public virtual IOutboxResponse GetInfo(string pInvoiceCode, int? pInvoiceYear = null) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX  SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun pošiljatelja v odvisnosti od filtra.
        /// </summary>
        /// <param name="pFrom">Datum od kdaj so elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        /// <param name="pTo">Datum do kdaj so elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        public virtual IOutboxResponse GetInfo(DateTime pFrom, DateTime pTo) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX  SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun pošiljatelja v odvisnosti od filtra.
        /// </summary>
        /// <param name="pDocumentState">Stanje elektronskega računa, ki je bil poslan
        /// prejemnikom.</param>
        public virtual IOutboxResponse GetInfo(DocumentStateType pDocumentState) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX-DETAILS SI-FIN servisa, ki pridobi detajle za vse te
        /// elektronske račune pošiljatelja.
        /// </summary>
        public virtual IOutboxResponse GetDetailInfo() => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX-DETAILS SI-FIN servisa, ki pridobi detajle za vse te
        /// elektronske račune pošiljatelja.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator elektronskega računa.</param>
        public virtual IOutboxResponse GetDetailInfo(int pInvoiceID) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX-DETAILS SI-FIN servisa, ki pridobi detajle za vse te
        /// elektronske račune pošiljatelja.
        /// </summary>
        /// <param name="pFrom">Datum oz. čas od kdaj so pridobi elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        /// <param name="pTo">Datum oz. čas od kdaj so pridobi elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        public virtual IOutboxResponse GetDetailInfo(DateTime pFrom, DateTime pTo) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-OUTBOX-DETAILS SI-FIN servisa, ki pridobi detajle za vse te
        /// elektronske račune pošiljatelja.
        /// </summary>
        /// <param name="pDocumentState">Stanje elektronskega računa, ki je bil poslan
        /// prejemnikom.</param>
        public virtual IOutboxResponse GetDetailInfo(DocumentStateType pDocumentState) => null;
        /// <summary>
        /// Metoda za klicanje RECEIVE SI-FIN servisa, ki sprejme katerikoli elektronski račun
        /// posamezen prejemnik.
        /// </summary>
        /// <param name="pInvoiceID">Jedinstveni identifikator elektronskega računa prejemnika.</param>
        public virtual IInvoiceResponse Get(int pInvoiceID) => null;
        /// <summary>
        /// Metoda za klicanje QUERY-DOWNLOAD-LINK SI-FIN servisa, ki pridobi arhiv katerikoli elektronski
        /// račun kateri je bil prenešen preko povezave prejemnikom v odvisnosti od filtra.
        /// </summary>
        /// <param name="pFrom">Datum oz. čas od kdaj so pridobi elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        /// <param name="pTo">Datum oz. čas od kdaj so pridobi elektronski računi, ki so bili poslani
        /// prejemnikom.</param>
        public virtual IOutboxResponse GetDownloadLinkInfo(DateTime pFrom, DateTime pTo) => null;
    }
}
