namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Where the running copy came from, as a registration tells the web services: a beta, the
    /// store, or an electronic (downloaded) purchase; Unknown until it is worked out.
    /// </summary>
    public enum PurchaseSource
    {
        Unknown,
        Beta,
        Store,
        Electronic
    }
}
