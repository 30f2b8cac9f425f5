/*
 * Represents one bundle resource in an explorer tree, exposing its name, icon, icon tooltip and
 * URL as bindable properties whose private setters raise change notifications. Visibility follows
 * the parent node, and the node never matches a filter by itself. Opening the resource asks the
 * application's user interface service to show its URL in a browser, and does nothing when no URL
 * is set.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Services;
    using System.Windows.Input;
    
    /// <summary>
    /// Encapsulates a bundle resource node in the Explorer.
    /// </summary>
    public class ExplorerBundleResourceNode : ExplorerNode
    {

        #region Member Variables

        private string m_iconName;
        private string m_iconTooltip;
        private string m_name;
        private string m_url;

        private ICommand m_openResourceCommand;

        #endregion

        #region Public Properties

        /// <summary>
        /// The node is shown or hidden together with its parent, so it has no visibility state of
        /// its own.
        /// </summary>
        public override bool IsVisible
        {
            get { return GetParent().IsVisible; }
        }

        public override bool MatchesFilter
        {
            get
            {
                // Always false, so a filter never selects this node through its own content.
                return false;
            }
        }

        /// <summary>
        /// The name of an icon to display for this node.
        /// </summary>
        public virtual string IconName
        {
            get
            {
                return m_iconName;
            }
            private set
            {
                // Notifying only on a real change means assigning the same value twice raises
                // PropertyChanged just once.
                if (m_iconName != value)
                {
                    m_iconName = value;
                    OnPropertyChanged("IconName");
                }
            }
        }

        /// <summary>
        /// The tooltip to display for this node's icon.
        /// </summary>
        public virtual string IconTooltip
        {
            get
            {
                return m_iconTooltip;
            }
            private set
            {
                if (m_iconTooltip != value)
                {
                    m_iconTooltip = value;
                    OnPropertyChanged("IconTooltip");
                }
            }
        }

        /// <summary>
        /// The name of this node.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return m_name;
            }
            private set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// The URL of this resource.
        /// </summary>
        public virtual string URL
        {
            get
            {
                return m_url;
            }
            private set
            {
                if (m_url != value)
                {
                    m_url = value;
                    OnPropertyChanged("URL");
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Opens this resource.
        /// </summary>
        public virtual ICommand OpenResourceCommand
        {
            get
            {
                return m_openResourceCommand;
            }
            // Unlike the other properties, this setter raises no change notification, so a binding
            // that has already read the command keeps the old one.
            set
            {
                m_openResourceCommand = value;
            }
        }
        
        private void OpenResource(object parameter)
        {
            // A null or empty URL returns early, so no service lookup happens and no browser
            // opens.
            if (string.IsNullOrEmpty(m_url))
                return;

            // The service is looked up on each call from the current application rather than being
            // stored on the node.
            var userInterfaceService = Application.Current.GetService<IUserInterfaceService>();
            userInterfaceService.ShowBrowser(m_url, "");		
        }
        #endregion

    }
}
