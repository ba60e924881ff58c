/*
 * Builds a static table of message texts keyed first by country and then by MessageType, and hands
 * the texts out through GetMessage. The static constructor fills only the Croatia table, so each
 * lookup is answered from that table or ends in an empty string. Country is shared, settable state
 * that picks which table GetMessage reads first, and GetMessage may also overwrite it. Only
 * MessageList's setter is private, so callers can read it directly and can still change its inner
 * dictionaries after construction.
 */
using Milenex.Invoices.Models;
using System.Collections.Generic;

namespace Milenex.Invoices.Validators
{
    /// <summary>
    /// Static, so the country choice and the table are shared across the whole process, and
    /// changing Country affects every later GetMessage call from any caller.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// Picks the inner table that GetMessage tries first. It starts as Croatia, and GetMessage
        /// treats Nothing as Croatia.
        /// </summary>
        public static CountryDataType Country { get; set; } = CountryDataType.Croatia;

        /// <summary>
        /// The outer key is the country and the inner key is the message type. The null initializer
        /// is replaced in the static constructor, which runs before any member is first used, so
        /// code outside the class never sees null here.
        /// </summary>
        public static Dictionary<CountryDataType, Dictionary<MessageType, string>> MessageList { get; private set; } = null;

        /// <summary>
        /// Fills the table once per process. Entries are set through the indexer, so assigning the
        /// same key twice keeps the last text instead of throwing.
        /// </summary>
        static Messages()
        {
            MessageList = new Dictionary<CountryDataType, Dictionary<MessageType, string>>();
            // The inner dictionary has to exist before the following lines index into it, because
            // reading MessageList[CountryDataType.Croatia] throws KeyNotFoundException when the
            // key is missing.
            MessageList[CountryDataType.Croatia] = new Dictionary<MessageType, string>();

            // Each text begins with its own code in square brackets, matching the key it is stored
            // under, so the code still shows when only the text is displayed. For example,
            // GetMessage(MessageType.BR02) returns the string that starts with [BR02].
            MessageList[CountryDataType.Croatia][MessageType.BR01] = "[BR01] Račun mora imati identifikator specifikacije";
            MessageList[CountryDataType.Croatia][MessageType.BR02] = "[BR02] Račun mora imati broj računa";
            MessageList[CountryDataType.Croatia][MessageType.BR03] = "[BR03] Račun mora imati datum izdavanja računa";
            MessageList[CountryDataType.Croatia][MessageType.BR04] = "[BR04] Račun mora imati šifru vrste računa";
            MessageList[CountryDataType.Croatia][MessageType.BR05] = "[BR05] Račun mora imati šifru valute računa";
            MessageList[CountryDataType.Croatia][MessageType.BR06] = "[BR06] Račun mora sadržavati naziv Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR07] = "[BR07] Račun mora sadržavati naziv Kupca";
            MessageList[CountryDataType.Croatia][MessageType.BR08] = "[BR08] Račun mora sadržavati poštansku adresu Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR09] = "[BR09] Poštanska adresa Prodavatelja mora sadržavati šifru države Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR10] = "[BR10] Račun mora sadržavati poštansku adresu Kupca";
            MessageList[CountryDataType.Croatia][MessageType.BR11] = "[BR11] Poštanska adresa Kupca mora sadržavati šifru države Kupca";
            MessageList[CountryDataType.Croatia][MessageType.BR12] = "[BR12] Račun mora imati zbroj neto iznosa stavaka računa";
            MessageList[CountryDataType.Croatia][MessageType.BR13] = "[BR13] Račun mora imati ukupan iznos računa bez PDV-a";
            MessageList[CountryDataType.Croatia][MessageType.BR14] = "[BR14] Račun mora imati ukupan iznos računa s PDV-om";
            MessageList[CountryDataType.Croatia][MessageType.BR15] = "[BR15] Račun mora imati iznos koji dospijeva na plaćanje";
            MessageList[CountryDataType.Croatia][MessageType.BR16] = "[BR16] Račun mora imati barem jednu stavku računa(";
            MessageList[CountryDataType.Croatia][MessageType.BR17] = "[BR17] Na računu mora biti naveden naziv primatelja plaćanja, ako je primatelj plaćanja različit od Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR18] = "[BR18] Na računu mora biti naveden naziv poreznog zastupnika Prodavatelja ako Prodavatelj ima poreznog zastupnika Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR19] = "[BR19] Na računu mora biti navedena adresa poreznog zastupnika Prodavatelja ako Prodavatelj ima poreznog zastupnika Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR20] = "[BR20] Adresa poreznog zastupnika Prodavatelja mora sadržavati šifru države poreznog zastupnika, ako Prodavatelj ima poreznog zastupnika Prodavatelja";
            MessageList[CountryDataType.Croatia][MessageType.BR21] = "[BR21] Svaka stavka računa mora imati identifikator stavke računa";
            MessageList[CountryDataType.Croatia][MessageType.BR22] = "[BR22] Svaka stavka računa mora imati obračunatu količinu";
            MessageList[CountryDataType.Croatia][MessageType.BR23] = "[BR23] Stavka računa mora imati šifru jedinice mjere";
            MessageList[CountryDataType.Croatia][MessageType.BR24] = "[BR24] Svaka stavka računa mora imati neto iznos stavke računa";
            MessageList[CountryDataType.Croatia][MessageType.BR25] = "[BR25] Svaka stavka računa mora sadržavati naziv artikla";
            MessageList[CountryDataType.Croatia][MessageType.BR26] = "[BR26] Svaka stavka računa mora sadržavati neto (jediničnu) cijenu artikla";
            MessageList[CountryDataType.Croatia][MessageType.BR27] = "[BR27] Neto (jedinična) cijena artikla neće biti negativna";
            MessageList[CountryDataType.Croatia][MessageType.BR28] = "[BR28] Bruto cijena artikla neće biti negativna";

            // The BRCO entries start at BRCO03. If the enum also defines BRCO01 or BRCO02, no text
            // is stored for them, and GetMessage returns an empty string for those values.
            MessageList[CountryDataType.Croatia][MessageType.BRCO03] = "[BRCO03] Datum na koji porez na dodanu vrijednost postaje važeći i šifra datuma na koji porez na dodanu vrijednost postaje važeći se uzajamno isključuju";
            MessageList[CountryDataType.Croatia][MessageType.BRCO04] = "[BRCO04] Svaka stavka računa mora biti kategorizirana šifrom kategorije PDV-a obračunate stavke";
            MessageList[CountryDataType.Croatia][MessageType.BRCO05] = "[BRCO05] Šifra razloga popusta na razini dokumenta i razlog popusta na razini dokumenta ukazivat će na isti tip popusta";
            MessageList[CountryDataType.Croatia][MessageType.BRCO06] = "[BRCO06] Šifra razloga troška na razini dokumenta i razlog troška na razini dokumenta ukazivat će na isti tip troška";
            MessageList[CountryDataType.Croatia][MessageType.BRCO07] = "[BRCO07] Šifra razloga popusta na stavci i razlog popusta na stavci ukazivat će na jednak tip razloga popusta";
            MessageList[CountryDataType.Croatia][MessageType.BRCO08] = "[BRCO08] Šifra razloga troška na stavci i razlog troška na stavci ukazivat će na jednak tip razloga troška";
            MessageList[CountryDataType.Croatia][MessageType.BRCO09] = "[BRCO09] PDV identifikacijski broj Prodavatelja, PDV identifikacijski broj poreznog zastupnika Prodavatelja i PDV identifikacijski broj Kupca mora imati prefiks u skladu s ISO - kodom ISO3166 - 1 alpha - 2 prema kojemu se zemlja izdavanja može identificirati. Usprkos tome Grčka može koristiti prefix EL";
            MessageList[CountryDataType.Croatia][MessageType.BRCO10] = "[BRCO10] Zbroj neto iznosa stavaka računa = Zbroj neto iznosu stavaka računa";
            MessageList[CountryDataType.Croatia][MessageType.BRCO11] = "[BRCO11] Zbroj svih popusta na razini dokumenta = Zbroj iznosa popusta na razini dokumenta";
            MessageList[CountryDataType.Croatia][MessageType.BRCO12] = "[BRCO12] Zbroj svih troškova na razini dokumenta = Zbroj iznosa troškova na razini dokumenta";
            MessageList[CountryDataType.Croatia][MessageType.BRCO13] = "[BRCO13] Ukupni iznos računa bez PDV-a = Zbroj neto iznosa stavke računa - Zbroj svih popusta na razini dokumenta + Zbroj svih troškova na razini dokumenta";
            MessageList[CountryDataType.Croatia][MessageType.BRCO14] = "[BRCO14] Iznos ukupnog PDV-a računa = Zbroj iznosa kategorije PDV-a";
            MessageList[CountryDataType.Croatia][MessageType.BRCO15] = "[BRCO15] Ukupni iznos računa s PDV-om = Ukupni iznos računa bez PDV-a + Iznos ukupnog PDV - a računa";
            MessageList[CountryDataType.Croatia][MessageType.BRCO16] = "[BRCO16] Iznos koji dospijeva na plaćanje = Ukupni iznos računa s PDV-om - Plaćeni iznos + Zaokruženi iznos";
            MessageList[CountryDataType.Croatia][MessageType.BRCO17] = "[BRCO17] Iznos kategorije PDV-a = iznos osnovice kategorije PDV-a x stopa kategorije PDV - a / 100), zaokruženo na dvije decimale";
            MessageList[CountryDataType.Croatia][MessageType.BRCO18] = "[BRCO18] Račun mora imati barem jednu grupu raspodjele PDV-a";
            MessageList[CountryDataType.Croatia][MessageType.BRCO19] = "[BRCO19] Ako se koristi obračunski period, popunit će se datum početka obračunskog razdoblja računa ili datum završetka obračunskog razdoblja računa ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO20] = "[BRCO20] Ako se koristi obračunski period stavke računa, popunit će se datum početka obračunskog razdoblja stavke računa ili datum završetka obračunskog razdoblja stavke računa ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO21] = "[BRCO21] Svaki popust na razini dokumenta mora sadržavati razlog popusta na razini dokumenta ili šifru razloga popusta na razini dokumenta ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO22] = "[BRCO22] Svaki trošak na razini dokumenta mora sadržavati razlog troška na razini dokumenta ili šifru razloga troška na razini dokumenta ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO23] = "[BRCO23] Svaki popust na razini stavke računa mora sadržavati razlog popusta na razini stavke računa ili šifru razloga popusta na razini stavke računa ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO24] = "[BRCO24] Svaki trošak na razini stavke računa mora sadržavati razlog troška na razini stavke računa ili šifru razloga troška na razini stavke računa ili oboje";
            MessageList[CountryDataType.Croatia][MessageType.BRCO25] = "[BRCO25] U slučaju pozitivnog iznosa koji dospijeva na plaćanje, mora biti naveden ili datum dospijeća plaćanja ili uvjeti plaćanja, osim za procese P09 i P10 u tom slučaju potrebno je navesti samo uvjete plaćanja";
            MessageList[CountryDataType.Croatia][MessageType.BRCO26] = "[BRCO26] Kako bi Kupac automatski identificirao dobavljača, identifikator Prodavatelja, identifikator pravne registracije Prodavatelja i / ili PDV identifikacijski broj Prodavatelja moraju biti navedeni";

            #region Additional rules in Croatian implementation

            // These four texts require the OIB of the seller and of the buyer, a buyer email
            // address and a PDF attachment. Like every other entry, they are stored only under
            // Croatia.
            MessageList[CountryDataType.Croatia][MessageType.BRMER01] = "[BRMER01] OIB tvrtke prodavatelja je obavezan";
            MessageList[CountryDataType.Croatia][MessageType.BRMER02] = "[BRMER02] OIB tvrtke kupca je obavezan";
            MessageList[CountryDataType.Croatia][MessageType.BRMER03] = "[BRMER03] Email adresa kupca je obavezna";
            MessageList[CountryDataType.Croatia][MessageType.BRMER04] = "[BRMER04] Prilog u obliku PDF dokumenta je obavezan";

            #endregion

            // CST01 to CST03 report seller settings that are not defined, CST04 a missing buyer
            // VAT ID on a reverse-charge invoice, and CST05 an invalid profile ID.
            MessageList[CountryDataType.Croatia][MessageType.CST01] = "[CST01] Prodavatelj nema definiran IBAN";
            MessageList[CountryDataType.Croatia][MessageType.CST02] = "[CST02] Prodavatelj nema definirane pravne informacije o tvrtci";
            MessageList[CountryDataType.Croatia][MessageType.CST03] = "[CST03] Prodavatelj nema definiran PDV identifikacijski broj (PDV ID)";
            MessageList[CountryDataType.Croatia][MessageType.CST04] = "[CST04] Račun koji je 'prijenos porezne obveze' mora sadržavati PDV identifikacijski broj Kupca (PDV ID)";
            MessageList[CountryDataType.Croatia][MessageType.CST05] = "[CST05] ID profila nije ispravan!";
        }

        /// <summary>
        /// Looks for a text first in the table for Country, then in the Croatia table, and
        /// otherwise returns an empty string. For example, with Country set to anything other than
        /// Croatia, GetMessage(MessageType.BR05) finds no table for that country, falls through to
        /// Croatia and returns the [BR05] text. A type with no entry anywhere yields an empty
        /// string rather than an exception.
        /// </summary>
        public static string GetMessage(MessageType pMessage)
        {
            // Nothing is turned into Croatia by writing the shared property, so after one call
            // Country no longer reads Nothing for any caller.
            if (Country == CountryDataType.Nothing)
            {
                Country = CountryDataType.Croatia;
            }

            // ContainsKey is checked at both levels before indexing, because a Dictionary indexer
            // throws on a missing key.
            if (MessageList.ContainsKey(Country) && MessageList[Country].ContainsKey(pMessage))
            {
                return MessageList[Country][pMessage];
            }
            else if (Country != CountryDataType.Croatia && MessageList.ContainsKey(CountryDataType.Croatia) && MessageList[CountryDataType.Croatia].ContainsKey(pMessage))
            {
                // This fallback runs only when Country is not Croatia, so the Croatia table is
                // never searched twice in one call.
                return MessageList[CountryDataType.Croatia][pMessage];
            }

            // An empty string rather than null is returned when neither table holds the requested
            // type.
            return "";
        }
    }
}
