/*
 * Name and Path of one entry in SInvoice.Attachments.
 */
namespace ObreLin.Models
{
    public class SAttachment
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
