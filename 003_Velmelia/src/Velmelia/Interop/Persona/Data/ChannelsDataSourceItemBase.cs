using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// An entry of the channels page: a channel, or a separator (index -1) between groups of
    /// channels. Each entry builds its own context menu.
    /// </summary>
    public abstract class ChannelsDataSourceItemBase : INotifyPropertyChanged
    {
        private readonly ChannelsPageDataSource m_parent;
        private readonly int m_index;

        protected ChannelsDataSourceItemBase(ChannelsPageDataSource parent, int index)
        {
            m_parent = parent;
            m_index = index;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The channels page the entry belongs to.
        /// </summary>
        public ChannelsPageDataSource Parent => m_parent;

        /// <summary>
        /// The index of the channel; -1 for an entry with no channel behind it.
        /// </summary>
        public int Index => m_index;

        /// <summary>
        /// A new context menu for the entry, or null when the entry offers no commands.
        /// </summary>
        public ContextMenu ContextMenu
        {
            get
            {
                ContextMenu contextMenu = new ContextMenu();
                BuildContextMenu(contextMenu);
                return contextMenu.Items.Count > 0 ? contextMenu : null;
            }
        }

        /// <summary>
        /// Fills the entry from its channel once it has been created.
        /// </summary>
        public virtual void Initialise()
        {
        }

        /// <summary>
        /// Adds the entry's commands to its context menu; an entry without commands adds none.
        /// </summary>
        protected virtual void BuildContextMenu(ContextMenu contextMenu)
        {
        }

        /// <summary>
        /// Adds a menu item that runs <paramref name="command"/> for this entry.
        /// </summary>
        protected void CreateMenuCommand(ContextMenu contextMenu, string name, DelegateCommand command, Style style)
        {
            Module1.AddMenuItemWithCommand(contextMenu, name, command, style, this, true);
        }

        protected void CreateMenuSeparator(ContextMenu contextMenu)
        {
            contextMenu.Items.Add(new Separator());
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
