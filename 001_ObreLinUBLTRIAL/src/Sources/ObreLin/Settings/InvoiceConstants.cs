/*
 * Maps each of the four MediatorType values to the invoice CustomizationID; all four map to the
 * same Fina customization string, so lookups by any defined mediator find an entry.
 */
using System.Collections.Generic;

namespace ObreLin.Settings
{
    public static class InvoiceConstants
    {
        private const string FinaCustomizationID = "urn:invoice.hr:ubl-2.1-customizations:FinaInvoice";

        /// <summary>
        /// CustomizationID računa po posredniku.
        /// </summary>
        public static Dictionary<MediatorType, string> CustomizationID { get; } = new Dictionary<MediatorType, string>()
        {
            { MediatorType.Undefined, FinaCustomizationID },
            { MediatorType.EPoslovanje, FinaCustomizationID },
            { MediatorType.MojERacun, FinaCustomizationID },
            { MediatorType.MojERacunFina, FinaCustomizationID }
        };
    }
}
