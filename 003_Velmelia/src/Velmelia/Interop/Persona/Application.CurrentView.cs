using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
    public abstract partial class Application
    {
        /// <summary>
        /// The current document view, or null when no view is open.
        /// </summary>
        public static IDocumentView GetCurrentView()
        {
            return Current.GetService<IDocumentViewService>()?.CurrentView;
        }
    }
}
