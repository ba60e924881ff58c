/*
 * Embedded file content with its optional mime code, encoding code and file name attributes.
 */
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class BinaryObjectDataType : IDataType
    {
        /// <summary>
        /// Sadržaj datoteke u base64 obliku.
        /// </summary>
        public string BinaryObject { get; set; }


        [XmlName(XmlNamespaceType.CBC, "mimeCode")]
        public string MimeCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "encodingCode")]
        public string EncodingCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "filename")]
        public string FileName { get; set; }



        /// <summary>
        /// Only the content is required. Mime code, encoding code and file name default to null
        /// when they are not passed. MimeCodeDataType's UBLValue strings are one source of suitable
        /// mime text.
        /// </summary>
        public BinaryObjectDataType(string pBinaryObject, string pMimeCode = null, string pEncodingCode = null, string pFileName = null)
        {
            this.BinaryObject = pBinaryObject;
            this.MimeCode = pMimeCode;
            this.EncodingCode = pEncodingCode;
            this.FileName = pFileName;
        }
    }
}
