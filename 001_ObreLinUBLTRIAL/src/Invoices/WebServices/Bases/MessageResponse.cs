/*
 * Carries one error from the web service. Newtonsoft maps the JSON "Error" to Message and
 * "Details" to Description, and ResponseBase.ToXml joins them into one line of text.
 */
using Newtonsoft.Json;

namespace Milenex.Invoices.WebServices.Bases
{
    public class MessageResponse
    {
        #region Mapped fields

        /// <summary>
        /// Vzrok neizpolnitve zahteve.
        /// </summary>
        [JsonProperty("Error")]
        public string Message { get; set; }

        [JsonProperty("Details")]
        public string Description { get; set; }

        #endregion

        #region CTOR

        public MessageResponse() { }

        /// <summary>
        /// Description defaults to null, so ToXml writes Message alone.
        /// </summary>
        public MessageResponse(string pMessage, string pDescription = null)
        {
            Message = pMessage;
            Description = pDescription;
        }

        #endregion


    }
}
