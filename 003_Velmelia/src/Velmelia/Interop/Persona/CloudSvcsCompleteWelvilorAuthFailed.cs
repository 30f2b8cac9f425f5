namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Raised when finishing Welvilor sign-in does not succeed.
    /// </summary>
    public delegate void CloudSvcsCompleteWelvilorAuthFailedHandler(object sender, CloudSvcsCompleteWelvilorAuthFailedEventArgs e);
}
