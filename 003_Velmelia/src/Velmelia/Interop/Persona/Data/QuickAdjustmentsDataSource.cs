using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the quick adjustments page: the adjustments (exposure, brightness,
    /// contrast and the rest) that the tool of the current view applies, read and set through the
    /// tool, and the automatic corrections.
    /// </summary>
    public partial class QuickAdjustmentsDataSource : DataSource
    {
        public QuickAdjustmentsDataSource()
        {
        }

        /// <summary>
        /// Puts every adjustment of the current view's tool back to its neutral value.
        /// </summary>
        public void OnReset(object parameter)
        {
            ResetAdjustments(GetCurrentTool());
        }

        /// <summary>
        /// A reset is possible when the current view's tool takes adjustments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanReset(object parameter)
        {
            return CanUseAdjustments(GetCurrentTool());
        }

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
