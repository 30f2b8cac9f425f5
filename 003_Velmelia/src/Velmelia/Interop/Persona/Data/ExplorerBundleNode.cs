using System;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The node of one bundle in the content explorer: its packs, fonts and resources sit under it
    /// as children.
    /// </summary>
    public class ExplorerBundleNode : ExplorerNode
    {
        private readonly Guid m_bundleUid;
        private readonly ObservableCollection<ExplorerNode> m_children = new ObservableCollection<ExplorerNode>();

        public ExplorerBundleNode(Guid bundleUid)
        {
            m_bundleUid = bundleUid;

            // A node added under the bundle gets the bundle as its parent.
            m_children.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (ExplorerNode child in e.NewItems)
                    {
                        child.SetParent(this);
                    }
                }
            };
        }

        public Guid GetBundleUidAsGuid()
        {
            return m_bundleUid;
        }

        public ObservableCollection<ExplorerNode> Children
        {
            get { return m_children; }
        }

        /// <summary>
        /// A bundle matches when any of its children does, so it shows whenever something under it
        /// is shown.
        /// </summary>
        public override bool MatchesFilter
        {
            get
            {
                foreach (ExplorerNode child in m_children)
                {
                    if (child.MatchesFilter)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The filter is handed down to every child.
        /// </summary>
        public override void SetFilter(Filter newFilter)
        {
            base.SetFilter(newFilter);
            foreach (ExplorerNode child in m_children)
            {
                child.SetFilter(newFilter);
            }
        }
    }
}
