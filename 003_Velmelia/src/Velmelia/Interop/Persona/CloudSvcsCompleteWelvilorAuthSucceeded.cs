namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Raised when Welvilor sign-in has finished successfully.
    /// </summary>
    public delegate void CloudSvcsCompleteWelvilorAuthSucceededHandler(
        object                                sender,
        CloudSvcsCompleteWelvilorAuthSucceededEventArgs e);
}
