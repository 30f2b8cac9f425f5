/*
 * A toolbar that shows view-mode commands and tracks the host's current workspace. The constructor
 * first subscribes to the owner service's workspace-changed event and then builds the initial
 * command set. From then on each workspace change flows through UpdateFromCurrentWorkspace into
 * MainSelectedWorkspace, which raises PropertyChanged. The command set is held in DataContext
 * through DataSource, and the right-click menu toggles m_advanced and rebuilds it, switching
 * between two and four view-mode commands.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Workspace = Velmelia.Affinity.Workspaces.Workspace;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand because MainSelectedWorkspace is a plain CLR
    /// property, not a dependency property.
    /// </summary>
    public class ViewModeToolbar : FrameworkToolBar, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts false, so a new toolbar shows the short command set. Only the context menu's
        /// Advanced item changes it.
        /// </summary>
        private bool m_advanced;
        private Workspace m_mainSelectedWorkspace;

        /// <summary>
        /// Makes WPF look up the default style keyed by this type instead of the one inherited from
        /// the base toolbar.
        /// </summary>
        static ViewModeToolbar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ViewModeToolbar), new FrameworkPropertyMetadata(typeof(ViewModeToolbar)));
        }

        public ViewModeToolbar()
        {
            // OwnerService resolves the service from the application on every access. The handler
            // reads the current workspace from it rather than from the event arguments.
            OwnerService.CurrentWorkspaceChanged += OwnerService_CurrentWorkspaceChanged;
            // Runs after field initialisation, so m_advanced is still false and the short set is
            // built.
            OnCreateDataSource();
        }

        #region Properties

        /// <summary>
        /// The data source for the toolbar
        /// </summary>
        public ToolBarSetDataSource DataSource
        {
            // Direct cast: if DataContext is replaced with another type, the getter throws instead
            // of returning null.
            get { return (ToolBarSetDataSource)DataContext; }
            private set { DataContext = value; }
        }

        /// <summary>
        /// Returns the current workspace owner service
        /// </summary>
        private IWorkspaceOwnerService OwnerService => Interop.Persona.Application.Current.GetService<IWorkspaceOwnerService>();

        public Workspace MainSelectedWorkspace
        {
            get => m_mainSelectedWorkspace;
            set
            {
                // Assigning the current value again raises no notification.
                if (m_mainSelectedWorkspace != value)
                {
                    m_mainSelectedWorkspace = value;

                    OnPropertyChanged(nameof(MainSelectedWorkspace));
                }
            }
        }

        #endregion

        /// <summary>
        /// Creates the data source used by the toolbar
        /// </summary>
        private void OnCreateDataSource()
        {
            // Reads m_advanced on every call, so callers must update the flag before calling this.
            if (m_advanced)
            {
                // Assigning DataSource replaces DataContext, which refreshes every binding that
                // uses it.
                DataSource = ToolBarSetDataSource.Create(true,
                                                         typeof(NormalViewModeCommand),
                                                         typeof(FilledViewModeCommand),
                                                         typeof(PixelViewModeCommand),
                                                         typeof(Pixel2xViewModeCommand));
            }
            else
            {
                DataSource = ToolBarSetDataSource.Create(true,
                                                         typeof(NormalViewModeCommand),
                                                         typeof(PixelViewModeCommand));
            }
        }

        /// <summary>
        /// Builds a new menu on each right-click, so the check mark is read from m_advanced at the
        /// moment the menu opens.
        /// </summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            ContextMenu contextMenu = new ContextMenu();

            if (contextMenu != null)
            {
                // FindResource throws if the key is missing. The as-cast leaves the style null if
                // the resource is not a Style.
                Style menuItemStyle = System.Windows.Application.Current.FindResource("ContextMenuItemStyle") as Style;

                contextMenu.Items.Add(new MenuItem() 
                {
                    Header = Velmelia.Affinity.Resources.StringTable.Advanced,
                    Command = new DelegateCommand((obj) => 
                    {
                        // Flip first, then rebuild: OnCreateDataSource reads the flag, so
                        // reversing these lines would rebuild the set the user just left.
                        m_advanced = !m_advanced;
                        OnCreateDataSource();
                    }),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = m_advanced,

                    CommandParameter = contextMenu
                });

                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Casts the service's workspace to the Affinity Workspace type, so a workspace of another
        /// type throws here.
        /// </summary>
        private void OwnerService_CurrentWorkspaceChanged(object sender, WorkspaceChangedEventArgs e) => 
            UpdateFromCurrentWorkspace((Workspace)OwnerService.CurrentWorkspace);

        /// <summary>
        /// Public, so code outside the event path can set the selected workspace directly.
        /// </summary>
        public void UpdateFromCurrentWorkspace(Workspace current) => MainSelectedWorkspace = current;

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// Event triggered when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
