using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the panel of a mask layer (intensity range, hue range, band pass); each
    /// change of a setting is handed to the engine.
    /// </summary>
    public abstract partial class MaskLayerPanelDataSource : ToolPanelDataSource
    {
        protected MaskLayerPanelDataSource()
        {
        }

        /// <summary>
        /// Has the engine add a mask layer of the type to the view's document; with showPanel, the
        /// panel of its settings is shown over the view.
        /// </summary>
        public static void AddMaskLayerForType(IDocumentView view, MaskLayerType type, [MarshalAs(UnmanagedType.U1)] bool showPanel)
        {
            AddMaskLayer(view, type);
            if (showPanel)
            {
                Application.Current.GetService<Velmelia.Interop.Persona.Services.IMaskLayerPanelService>().ShowPanel(view, type);
            }
        }

        /// <summary>
        /// Hands the mask's settings to the engine.
        /// </summary>
        protected void SendCommand()
        {
            Module1.SendMaskLayerCommand(this, IsPreview, DocumentView != null ? DocumentView.Document : null);
            GC.KeepAlive(this);
        }
    }
}
