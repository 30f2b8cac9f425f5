using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Point = System.Windows.Point;
using System.Windows.Controls.Primitives;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for SnappingManager.xaml
    /// </summary>
    public partial class SnappingManager : UserControl
    {
        /// <summary>
        /// This snapping manager data source object holds the checked states of all
        /// the menu items in the context menu.
        /// </summary>
        private SnappingManagerDataSource DataSource { get; }

        public SnappingManager()
        {
            InitializeComponent();
            // Application.Current must implement the Persona IServiceProvider, or this cast
            // throws.
            DataSource = new SnappingManagerDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            DataContext = DataSource;
            // Both constructors get this handler because the second one chains to this one.
            ShowContextMenu.Click += OnShowContextMenuCommand;
        }

        public SnappingManager(ToolBarItem owner, Command cmd) : this()
        {
        }

        /// <summary>
        /// Triggered when the ShowContextMenu button gets clicked. Opens the button's
        /// context menu below it and notifies the data source.
        /// </summary>
        private void OnShowContextMenuCommand(object sender, EventArgs e)
        {
            if (ShowContextMenu.ContextMenu is System.Windows.Controls.ContextMenu contextMenu)
            {
                if (Parent is FrameworkPopupContent frameworkPopupContent &&
                    frameworkPopupContent.Parent is Popup popup)
                {
                    // This stops the FrameworkPopupContent from closing as soon as contextMenu is opened
                    popup.StaysOpen = true;

                    // StaysOpen is reset once the menu closes, so the surrounding popup again closes
                    // when the user clicks outside it.
                    RoutedEventHandler onClosed = null;
                    onClosed = (s, args) => { contextMenu.Closed -= onClosed; popup.StaysOpen = false; };
                    contextMenu.Closed += onClosed;
                }

                // A ContextMenu lives in its own tree and does not inherit this control's
                // DataContext, so the data source reaches it through Tag.
                contextMenu.Tag = DataSource;
                contextMenu.Placement = PlacementMode.Bottom;
                contextMenu.IsOpen = true;
                contextMenu.PlacementTarget = ShowContextMenu;
            }
            // This runs on every click, even when the button has no context menu.
            DataSource.OnShowContextMenu();

        }
    }
}
