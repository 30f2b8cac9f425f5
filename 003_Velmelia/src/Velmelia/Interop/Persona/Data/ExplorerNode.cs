using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A node of the content explorer's tree (a bundle, one of its packs or fonts, a resource, a
    /// divider). Each node tells whether it is shown and whether it matches the explorer's
    /// filter; the filter is handed down to every node, which keeps it.
    /// </summary>
    public abstract class ExplorerNode : INotifyPropertyChanged
    {
        /// <summary>
        /// What the explorer is narrowed to: the kinds of content wanted (none means every kind)
        /// and a text that names must contain (empty means any name).
        /// </summary>
        public class Filter
        {
            private readonly SortedSet<int> m_kinds = new SortedSet<int>();
            private string m_searchText = string.Empty;

            public SortedSet<int> Kinds
            {
                get { return m_kinds; }
            }

            public string SearchText
            {
                get { return m_searchText; }
                set { m_searchText = value; }
            }
        }

        private ExplorerNode m_parent;
        private Filter m_filter = new Filter();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A node is shown when it matches the filter; nodes shown for other reasons override
        /// this.
        /// </summary>
        public virtual bool IsVisible
        {
            get { return MatchesFilter; }
        }

        public abstract bool MatchesFilter { get; }

        /// <summary>
        /// The node this one sits under; the explorer sets it when it builds its tree.
        /// </summary>
        public ExplorerNode GetParent()
        {
            return m_parent;
        }

        internal void SetParent(ExplorerNode parent)
        {
            m_parent = parent;
        }

        public Filter GetFilter()
        {
            return m_filter;
        }

        public virtual void SetFilter(Filter newFilter)
        {
            m_filter = newFilter;
        }

        /// <summary>
        /// Called when the network comes or goes. Nodes whose state depends on it override this;
        /// the base has none.
        /// </summary>
        public virtual void OnNetworkReachabilityChanged()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
