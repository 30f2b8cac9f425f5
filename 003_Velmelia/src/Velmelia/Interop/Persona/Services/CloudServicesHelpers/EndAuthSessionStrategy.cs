namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    /// <summary>
    /// Three members: FullRevocation is 0 and so the default, LocalInvalidation is 1 and Abandon is
    /// 2.
    /// </summary>
    public enum EndAuthSessionStrategy
    {
        FullRevocation,
        LocalInvalidation,
        Abandon
    }
}
