namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// How the view is divided.
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Single is the zero value, so a default ViewMode means an undivided view.
        /// </summary>
        Single,
        Split,
        SplitMirror
    }
}
