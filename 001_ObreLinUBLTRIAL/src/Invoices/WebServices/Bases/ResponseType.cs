namespace Milenex.Invoices.WebServices.Bases
{
    /// <summary>
    /// Status zahteve.
    /// </summary>
    public enum ResponseType
    {
        /// <summary>
        /// Default value, so a ResponseBase built without a type reports None.
        /// </summary>
        None,
        Success,
        Error,
        Exception
    }
}
