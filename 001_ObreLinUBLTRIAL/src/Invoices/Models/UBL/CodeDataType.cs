/*
 * Wraps any enum value as a code, with optional list ID and list agency attributes, and can tell
 * whether the code counts as set.
 */
using System;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class CodeDataType : IDataType
    {
        public Enum Code { get; set; }


        [XmlName(XmlNamespaceType.CBC, "listID")]
        public string ListID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "listAgencyID")]
        public string ListAgencyID { get; set; }



        public CodeDataType(Enum pCode, string pListID = null, string pListAgencyID = null)
        {
            this.Code = pCode;
            this.ListID = pListID;
            this.ListAgencyID = pListAgencyID;
        }

        /// <summary>
        /// Šifra je zadana: nije null ni prazna vrijednost šifrarnika (None, Nothing).
        /// </summary>
        public bool IsDefined()
        {
            // IsDefined checks three things in order: a non-null value, a value that is a declared
            // member of its enum, and a name that is neither "None" nor "Nothing". For example,
            // PaymentMeansCodeDataType.CreditTransfer gives true, PaymentMeansCodeDataType.None
            // gives false, and (PaymentMeansCodeDataType)5 gives false because 5 is not declared.
            return Code != null && Enum.IsDefined(Code.GetType(), Code) && Code.ToString() != "None" && Code.ToString() != "Nothing";
        }
    }
}
