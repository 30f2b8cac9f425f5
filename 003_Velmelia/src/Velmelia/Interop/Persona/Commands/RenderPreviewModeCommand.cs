using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Switches the current view to one render preview mode; checked while the view shows it.
    /// </summary>
    public abstract class RenderPreviewModeCommand : CheckedViewCommand
    {
        private RenderPreviewMode m_mode;

        protected RenderPreviewModeCommand(RenderPreviewMode mode)
        {
            m_mode = mode;
        }

        /// <summary>
        /// Sets the mode that Execute gives the view.
        /// </summary>
        protected void SetViewMode(RenderPreviewMode mode)
        {
            m_mode = mode;
        }

        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();
            if (view != null)
            {
                view.ActiveRenderPreviewMode = m_mode;
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            IDocumentView view = GetCurrentView();
            return view != null && view.ActiveRenderPreviewMode == m_mode;
        }
    }
}
