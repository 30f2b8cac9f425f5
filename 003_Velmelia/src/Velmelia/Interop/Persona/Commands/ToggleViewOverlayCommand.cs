/*
 * Each subclass fixes one OverlayType. Execute flips that overlay's visibility on the current
 * view, and ValidateIsChecked reads the same visibility, so the check mark follows the overlay.
 */
using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Shows or hides one overlay of the current view; checked while the overlay is shown.
    /// </summary>
    public abstract class ToggleViewOverlayCommand : CheckedViewCommand
    {
        private readonly OverlayType m_overlay;

        protected ToggleViewOverlayCommand(OverlayType overlay)
        {
            m_overlay = overlay;
        }

        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();
            if (view != null)
            {
                // Reads the current visibility and writes its opposite, so two runs restore the
                // first state.
                view.SetOverlayVisible(m_overlay, !view.IsOverlayVisible(m_overlay));
                UpdateIsChecked();
            }
            // Keeps this instance reachable until Execute ends.
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            IDocumentView view = GetCurrentView();
            return view != null && view.IsOverlayVisible(m_overlay);
        }
    }
}
