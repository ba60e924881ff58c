/*
 * Holds one message as a code, a text and an optional description, which defaults to an empty
 * string when omitted.
 */
namespace Milenex.Invoices.Validators
{
    public class Message
    {
        public string Code { get; set; } = "";
        public string Text { get; set; } = "";
        public string Description { get; set; } = "";

        public Message(string pCode, string pText, string pDescription = "")
        {
            this.Code = pCode;
            this.Text = pText;
            this.Description = pDescription;
        }
    }
}
