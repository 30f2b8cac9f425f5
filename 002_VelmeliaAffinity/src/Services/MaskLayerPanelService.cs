using System;
using Velmelia.Affinity.UI.MaskLayerPanels;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Shows the panel of a mask layer over its document view: one MaskLayerPanel at a time, over
    /// the data source of the mask's type.
    /// </summary>
    public class MaskLayerPanelService : LayerPanelService, IMaskLayerPanelService
    {
        /// <summary>
        /// The data source class of the mask of that type (the mask's name followed by
        /// MaskLayerPanelDataSource); null for the masks that have no settings (default, empty,
        /// compound).
        /// </summary>
        public static Type GetDataSourceType(MaskLayerType type)
        {
            return typeof(MaskLayerPanelDataSource).Assembly.GetType(typeof(MaskLayerPanelDataSource).Namespace + "." + type + "MaskLayerPanelDataSource");
        }

        /// <summary>
        /// Shows a new data source for the mask of that type; a mask without settings shows none.
        /// </summary>
        public void ShowPanel(IDocumentView view, MaskLayerType type)
        {
            Type dataSourceType = GetDataSourceType(type);
            if (dataSourceType != null)
            {
                ShowPanel(view, (MaskLayerPanelDataSource)Activator.CreateInstance(dataSourceType));
            }
        }

        /// <summary>
        /// Shows the data source's panel over the view, in place of any panel shown before.
        /// </summary>
        public void ShowPanel(IDocumentView view, MaskLayerPanelDataSource dataSource)
        {
            ShowPanel(view, dataSource, () => new MaskLayerPanel(dataSource));
        }
    }
}
