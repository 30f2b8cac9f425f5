using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Switches the current view to one view mode (single, split, mirrored split); checked while
    /// the view is in it.
    /// </summary>
    public abstract class ViewModeCommand : CheckedViewCommand
    {
        private readonly ViewMode m_mode;

        protected ViewModeCommand(ViewMode mode)
        {
            m_mode = mode;
        }

        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();
            if (view != null)
            {
                view.ViewMode = m_mode;
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            IDocumentView view = GetCurrentView();
            return view != null && view.ViewMode == m_mode;
        }
    }
}
