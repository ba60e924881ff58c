/*
 * Plain holder for one party of SInvoice, used for both Seller and Customer; all values are
 * strings. The moj-eRačun converter reads Oib for the "9934:"-prefixed party ids and the
 * customer's Email for the accounting contact.
 */
namespace ObreLin.Models
{
    /// <summary>
    /// Prodavatelj ili kupac jednostavnog računa.
    /// </summary>
    public class SCustomer
    {
        public string FormalName { get; set; }
        public string Name { get; set; }
        public string BussinessUnit { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostalCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressCountry { get; set; }
        public string Oib { get; set; }
        public string IDPoslJedinice { get; set; }
        public string MatBr { get; set; }
        public string PdvId { get; set; }
        public string IBAN { get; set; }
        public string LegalNotes { get; set; }
        public string ContactName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }
}
