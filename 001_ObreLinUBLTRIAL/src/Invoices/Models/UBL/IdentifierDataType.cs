/*
 * Identifier text with an optional schemeID attribute.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class IdentifierDataType : IDataType
    {
        public string Identifier { get; set; }


        [XmlName(XmlNamespaceType.CBC, "schemeID")]
        public string SchemeID { get; set; }



        /// <summary>
        /// Leaving out pSchemeID keeps SchemeID null.
        /// </summary>
        public IdentifierDataType(string pIdentifier, string pSchemeID = null)
        {
            this.Identifier = pIdentifier;
            this.SchemeID = pSchemeID;
        }
    }
}
