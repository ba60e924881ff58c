namespace Milenex.Invoices.Models
{
    /// <summary>
    /// Model (razred) računa koji InvoiceXmlAutoCreator piše kao xml element s pod-elementima.
    /// </summary>
    public interface IInvoice
    {
    }
}
