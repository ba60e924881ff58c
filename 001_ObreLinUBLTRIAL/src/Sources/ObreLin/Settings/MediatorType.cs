namespace ObreLin.Settings
{
    /// <summary>
    /// Posrednik (informacijski posrednik) kojem je e-račun namijenjen.
    /// </summary>
    public enum MediatorType
    {
        Undefined,
        EPoslovanje,
        MojERacun,
        MojERacunFina
    }
}
