/*
 * Switches views to outline render preview and shows as checked whenever the active view is in
 * either Filled or Outline mode. ValidateIsChecked does more than report the state. When the view
 * is in one of those two modes, it calls SetViewMode with that mode before returning true.
 */
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Wireframe View Mode</summary>
    public class WireframeViewModeCommand : RenderPreviewModeCommand
    {
        /// <summary>
        /// creates a new instance of the WireframeViewModeCommand class.
        /// </summary>
        public WireframeViewModeCommand()
            : base(RenderPreviewMode.Outline)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            get
            {
                return "wireframe view mode";
            }
        }
        /// <inheritdoc />
        protected override unsafe bool? ValidateIsChecked()
        {
            IDocumentView view = GetCurrentView();

            if (view == null)
            {
                return false;
            }
            RenderPreviewMode currentMode = view.ActiveRenderPreviewMode;
            // Any other mode, such as CAD, leaves the command unchecked.
            if (currentMode != RenderPreviewMode.Filled && currentMode != RenderPreviewMode.Outline)
            {
                return false;
            }
            else
            {
                SetViewMode(currentMode);
                GC.KeepAlive(this);
                return true;
            }
        }
    }
}
