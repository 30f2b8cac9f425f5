using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PreflightPageDataSource
    {
        /// <summary>
        /// The document of the current view, or null when there is no view.
        /// </summary>
        protected Document GetCurrentDocument()
        {
            IDocumentViewService documentViewService = GetService<IDocumentViewService>();
            IDocumentView currentView = documentViewService != null ? documentViewService.CurrentView : null;
            return currentView != null ? currentView.Document : null;
        }
    }
}
