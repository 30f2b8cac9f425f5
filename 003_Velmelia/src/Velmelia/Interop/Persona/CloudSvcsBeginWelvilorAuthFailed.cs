namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Raised when starting Welvilor sign-in does not succeed.
    /// </summary>
    public delegate void CloudSvcsBeginWelvilorAuthFailedHandler(object sender, CloudSvcsBeginWelvilorAuthFailedEventArgs e);
}
