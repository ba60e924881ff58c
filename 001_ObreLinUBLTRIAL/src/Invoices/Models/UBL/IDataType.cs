namespace Milenex.Invoices.Models.UBL
{
    /// <summary>
    /// UBL tip podatka: vrijednost elementa i njeni xml atributi (schemeID, currencyID, unitCode...).
    /// </summary>
    public interface IDataType
    {
    }
}
