namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Raised when Welvilor sign-in has started successfully.
    /// </summary>
    public delegate void CloudSvcsBeginWelvilorAuthSucceededHandler(
        object                                sender,
        CloudSvcsBeginWelvilorAuthSucceededEventArgs e);
}
