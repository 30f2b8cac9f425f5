namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Implemented by whatever owns a document view host, so the host can be released through this
    /// interface.
    /// </summary>
    public interface IDocumentViewHostOwner
    {
        /// <summary>
        /// Releases the owned host; callers should not use the host afterwards.
        /// </summary>
        void DisposeHost();

        /// <summary>
        /// The control that shows the document views, which pinned windows place themselves by.
        /// </summary>
        System.Windows.FrameworkElement GetHostControl();
    }
}
