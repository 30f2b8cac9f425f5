using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ReadingOrderPageDataSource
    {
        /// <summary>
        /// The tool of the current view, or null when there is no view.
        /// </summary>
        Tool GetCurrentTool()
        {
            IDocumentViewService documentViewService = GetService<IDocumentViewService>();
            IDocumentView currentView = documentViewService != null ? documentViewService.CurrentView : null;
            return currentView != null ? currentView.Tool : null;
        }
    }
}
