using System;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using IServiceProvider = Velmelia.Interop.Persona.Services.IServiceProvider;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Shows the panel of a layer (an adjustment or a mask) over its document view: one panel at a
    /// time, in place of any panel shown before.
    /// </summary>
    public abstract class LayerPanelService
    {
        private Window m_panel;
        private IDocumentView m_panelView;

        public void Initialise(IServiceProvider serviceProvider)
        {
        }

        /// <summary>
        /// Shows the panel over the view, in place of any panel shown before; its data source
        /// sends its settings to the view's document.
        /// </summary>
        protected void ShowPanel(IDocumentView view, ToolPanelDataSource dataSource, Func<Window> createPanel)
        {
            HidePanel();
            dataSource.DocumentView = view;
            Window panel = createPanel();
            // Owned by the view's window, so that it stays above the document.
            if (view != null && view.RenderControl != null)
            {
                panel.Owner = Window.GetWindow(view.RenderControl);
            }
            panel.Closed += (sender, e) =>
            {
                if (m_panel == panel)
                {
                    m_panel = null;
                    m_panelView = null;
                }
                // A closed panel's data source follows the views no longer.
                dataSource.Dispose();
            };
            m_panel = panel;
            m_panelView = view;
            panel.Show();
        }

        /// <summary>
        /// Hides the panel, whichever view it belongs to.
        /// </summary>
        public void HidePanel()
        {
            Window panel = m_panel;
            m_panel = null;
            m_panelView = null;
            panel?.Close();
        }

        /// <summary>
        /// Hides the panel when it belongs to the view.
        /// </summary>
        public void HidePanel(IDocumentView view)
        {
            if (m_panel != null && ReferenceEquals(m_panelView, view))
            {
                HidePanel();
            }
        }

        /// <summary>
        /// The tool of the view takes the place of the panel, so it is hidden whichever view it
        /// belongs to.
        /// </summary>
        public void HideCurrentPanel(IDocumentView view)
        {
            HidePanel();
        }
    }
}
