using System.Collections.Generic;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source of the anchors page: the anchors of the current document as a tree under an
    /// invisible root, listed flat or grouped (IsShowHierarchical). The tree is read again from the
    /// document whenever the page is shown, the document, its anchors or the grouping change, and
    /// only while the page is visible.
    /// </summary>
    public partial class AnchorsPageDataSource : DataSourceWithReflection
    {
        /// <summary>
        /// The invisible root whose children are the top-level entries. It is always expanded, so
        /// its children are always shown.
        /// </summary>
        protected AnchorEntryModel m_root;

        bool m_isShowHierarchical;

        public AnchorsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_root = new AnchorEntryModel();
            m_root.IsExpanded = true;
        }

        /// <summary>
        /// True when the anchors are grouped in a tree rather than listed flat.
        /// </summary>
        public virtual bool IsShowHierarchical
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isShowHierarchical;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isShowHierarchical != value)
                {
                    m_isShowHierarchical = value;
                    Refill();
                    OnPropertyChanged("IsShowHierarchical");
                }
            }
        }

        /// <summary>
        /// Follows the document's anchors while the page is visible, and reads them again when it
        /// is shown, as it did not follow the document while hidden.
        /// </summary>
        protected override void OnIsVisibleChanged()
        {
            InteropService interopService = GetService<InteropService>();
            if (IsVisible)
            {
                if (interopService != null)
                {
                    interopService.AnchorsChangedNotification += OnAnchorsChanged;
                }
                Refill();
            }
            else if (interopService != null)
            {
                interopService.AnchorsChangedNotification -= OnAnchorsChanged;
            }
        }

        private void OnAnchorsChanged(object sender, AnchorsChangedNotificationEventArgs e)
        {
            Refill();
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();

            Refill();
        }

        /// <summary>
        /// Iterates the entire anchor hierarchy to update visible items.
        /// </summary>
        public virtual void UpdateVisibility()
        {
            m_root.UpdateVisibleSubTree(entry => true);
        }

        /// <summary>
        /// Gives the anchor its new name in the document and in the tree. An entry that cannot be
        /// edited keeps its name.
        /// </summary>
        public void RenameAnchor(AnchorEntryModel anchor, string name)
        {
            if (anchor == null || !anchor.CanEdit)
            {
                return;
            }

            SetAnchorName(anchor, name);
            anchor.Label = name;
        }

        /// <summary>
        /// Moves the dragged anchors under the target (the root when the target is null), or with
        /// link set, links them to it. The target itself is never moved into itself. The tree is
        /// read again afterwards.
        /// </summary>
        public void Drop(IEnumerable<AnchorEntryModel> selection, AnchorEntryModel target, [MarshalAs(UnmanagedType.U1)] bool link)
        {
            List<AnchorEntryModel> anchors = new List<AnchorEntryModel>();
            foreach (AnchorEntryModel anchor in selection)
            {
                if (anchor != target && anchor.CanEdit)
                {
                    anchors.Add(anchor);
                }
            }

            if (anchors.Count == 0)
            {
                return;
            }

            MoveAnchors(anchors, target ?? m_root, link);
            Refill();
        }

        /// <summary>
        /// Empties the tree and, while the page is visible and a document is open, reads the
        /// document's anchors into it.
        /// </summary>
        void Refill()
        {
            m_root.Children.Clear();
            if (IsVisible && Document != null)
            {
                FillAnchors(m_root, IsShowHierarchical);
            }

            UpdateVisibility();
        }
    }
}
