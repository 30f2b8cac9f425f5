using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// The tools of the main window: docked at its side, or floating in a small window of their
    /// own, with the sub-tool panel below them. Showing, docking and the sub-tool panel are
    /// switched by the commands of the View menu.
    /// </summary>
    public class ToolHost : ContentControl
    {
        private readonly StackPanel m_panel = new StackPanel();
        private readonly ContentControl m_toolsPresenter = new ContentControl();
        private readonly ContentControl m_subToolPanel = new ContentControl();
        private Window m_floatingWindow;
        private bool m_isShowing = true;
        private bool m_isDocked = true;
        private bool m_isSubToolPanelShowing = true;
        private bool m_isCustomising;

        public ToolHost()
        {
            m_panel.Children.Add(m_toolsPresenter);
            m_panel.Children.Add(m_subToolPanel);
            Content = m_panel;
        }

        /// <summary>
        /// The tools of the current workspace.
        /// </summary>
        public object Tools
        {
            get { return m_toolsPresenter.Content; }
            set
            {
                m_toolsPresenter.Content = value;
                UpdateDropTarget();
            }
        }

        /// <summary>
        /// The panel of the current tool's sub-tools.
        /// </summary>
        public object SubToolPanel
        {
            get { return m_subToolPanel.Content; }
            set { m_subToolPanel.Content = value; }
        }

        public bool IsShowing
        {
            get { return m_isShowing; }
            set
            {
                m_isShowing = value;
                UpdatePlacement();
            }
        }

        /// <summary>
        /// Docked at the side of the main window; otherwise floating above it.
        /// </summary>
        public bool IsDocked
        {
            get { return m_isDocked; }
            set
            {
                m_isDocked = value;
                UpdatePlacement();
            }
        }

        public bool IsSubToolPanelShowing
        {
            get { return m_isSubToolPanelShowing; }
            set
            {
                m_isSubToolPanelShowing = value;
                m_subToolPanel.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// While the tools are customised, they stay shown whatever IsShowing says, and take the
        /// tools dropped on them.
        /// </summary>
        public bool IsCustomising
        {
            get { return m_isCustomising; }
            set
            {
                m_isCustomising = value;
                UpdatePlacement();
                UpdateDropTarget();
            }
        }

        private void UpdateDropTarget()
        {
            if (m_toolsPresenter.Content is UIElement tools)
            {
                Velmelia.Windows.DragDrop.DragDrop.SetIsDropTarget(tools, m_isCustomising);
            }
        }

        /// <summary>
        /// Puts the tools where IsShowing and IsDocked say: in this host, in the floating window,
        /// or nowhere.
        /// </summary>
        private void UpdatePlacement()
        {
            bool show = m_isShowing || m_isCustomising;
            if (m_isDocked || !show)
            {
                if (m_floatingWindow != null)
                {
                    // Forgotten before it closes, so that its Closed handler leaves IsDocked be.
                    Window floating = m_floatingWindow;
                    m_floatingWindow = null;
                    floating.Content = null;
                    floating.Close();
                    Content = m_panel;
                }
                Visibility = show ? Visibility.Visible : Visibility.Collapsed;
                return;
            }
            Visibility = Visibility.Collapsed;
            if (m_floatingWindow == null)
            {
                Content = null;
                m_floatingWindow = new Window
                {
                    Owner = Window.GetWindow(this),
                    WindowStyle = WindowStyle.ToolWindow,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    ShowInTaskbar = false,
                    Content = m_panel
                };
                // Closing the floating window docks the tools again.
                m_floatingWindow.Closed += (sender, e) =>
                {
                    if (m_floatingWindow != null)
                    {
                        m_floatingWindow.Content = null;
                        m_floatingWindow = null;
                        Content = m_panel;
                        m_isDocked = true;
                        Visibility = Visibility.Visible;
                    }
                };
                m_floatingWindow.Show();
            }
        }
    }
}
