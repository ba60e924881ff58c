namespace Milenex.Invoices.WebServices
{
    /// <summary>
    /// Stanje poslanog e-računa; broj je šifra statusa servisa.
    /// </summary>
    public enum DocumentStateType
    {
        None = 0,
        InPreparation = 10,
        InValidation = 20,
        Sent = 30,
        Delivered = 40,
        Cancelled = 45,
        Unsuccessful = 50
    }
}
