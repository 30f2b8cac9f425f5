using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// The one context toolbar of the program, shared by every window: it holds the registered
    /// containers of context bar items, one for each tool, and whether the toolbar is shown and
    /// docked.
    /// </summary>
    public partial class ContextBarManager : INotifyPropertyChanged
    {
        private static readonly ContextBarManager s_instance = new ContextBarManager();

        private readonly List<ContextBarItems> m_itemsContainers = new List<ContextBarItems>();
        private bool m_isShowing = true;
        private bool m_isDocked = true;

        public event PropertyChangedEventHandler PropertyChanged;

        private ContextBarManager()
        {
        }

        public static ContextBarManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The items the context toolbar shows for the current view, as the engine builds them
        /// from the registered containers.
        /// </summary>
        public ObservableCollection<ContextBarItem> Items { get; } = new ObservableCollection<ContextBarItem>();

        /// <summary>
        /// Whether the context toolbar is shown; it is shown until it is turned off.
        /// </summary>
        public bool IsShowing
        {
            get { return m_isShowing; }
            set
            {
                if (m_isShowing != value)
                {
                    m_isShowing = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsShowing)));
                }
            }
        }

        /// <summary>
        /// Whether the context toolbar is docked in the window rather than floating; it is docked
        /// until it is undocked.
        /// </summary>
        public bool IsDocked
        {
            get { return m_isDocked; }
            set
            {
                if (m_isDocked != value)
                {
                    m_isDocked = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDocked)));
                }
            }
        }

        /// <summary>
        /// Adds a container of context bar items; the same container is held once.
        /// </summary>
        public void RegisterItemsContainer(ContextBarItems itemsContainer)
        {
            if (itemsContainer != null && !m_itemsContainers.Contains(itemsContainer))
                m_itemsContainers.Add(itemsContainer);
        }
    }
}
