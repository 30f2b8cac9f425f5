using System;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Shows the panel of an adjustment layer over its document view: one panel at a time, holding
    /// the adjustment's control (the control of Velmelia.Affinity.UI.AdjustmentLayerPanels named
    /// like the adjustment) over the adjustment's data source.
    /// </summary>
    public class AdjustmentLayerPanelService : LayerPanelService, IAdjustmentLayerPanelService
    {
        private const string ControlNamespace = "Velmelia.Affinity.UI.AdjustmentLayerPanels.";
        private const string DataSourceSuffix = "AdjustmentLayerPanelDataSource";
        private const string ControlSuffix = "AdjustmentLayerControl";

        /// <summary>
        /// Shows a new data source for the adjustment of that type; an adjustment without a data
        /// source shows none.
        /// </summary>
        public void ShowPanel(IDocumentView view, AdjustmentLayerType type)
        {
            Type dataSourceType = FindType(typeof(AdjustmentLayerPanelDataSource).Assembly, typeof(AdjustmentLayerPanelDataSource).Namespace + "." + type + DataSourceSuffix);
            if (dataSourceType != null)
            {
                ShowPanel(view, (AdjustmentLayerPanelDataSource)Activator.CreateInstance(dataSourceType));
            }
        }

        /// <summary>
        /// Shows the data source's panel over the view, in place of any panel shown before.
        /// </summary>
        public void ShowPanel(IDocumentView view, AdjustmentLayerPanelDataSource dataSource)
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException(nameof(dataSource));
            }
            string name = dataSource.GetType().Name;
            if (name.EndsWith(DataSourceSuffix, StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - DataSourceSuffix.Length);
            }
            Type controlType = FindType(typeof(AdjustmentLayerPanelService).Assembly, ControlNamespace + name + ControlSuffix);
            if (controlType == null)
            {
                throw new ArgumentException("No control for " + dataSource.GetType().Name, nameof(dataSource));
            }

            ShowPanel(view, dataSource, () => new Window
            {
                Content = Activator.CreateInstance(controlType),
                DataContext = dataSource,
                Title = dataSource.Title,
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false
            });
        }

        /// <summary>
        /// The class of that full name, the case of its letters aside (the adjustments' names are
        /// spelt HSL and Hsl).
        /// </summary>
        private static Type FindType(System.Reflection.Assembly assembly, string fullName)
        {
            return assembly.GetType(fullName, false, true);
        }
    }
}
