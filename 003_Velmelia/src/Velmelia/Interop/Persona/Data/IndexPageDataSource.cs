using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source of the index page: the topics of the document's index as a tree under an
    /// invisible root, with the index marks under their topics when ShowMarks is on. The tree is
    /// read from the document while the page is visible: when it is shown and when the document
    /// changes (and, through the page's view model, when the document's topics change).
    /// </summary>
    public partial class IndexPageDataSource : DataSourceWithReflection
    {
        /// <summary>
        /// The invisible root whose children are the top-level topics. It is always expanded, so
        /// its children are always shown.
        /// </summary>
        protected EntryModel m_root;

        bool m_showMarks;

        public IndexPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_root = new EntryModel();
            m_root.Children = new List<EntryModel>();
            m_root.VisibleChildren = new List<EntryModel>();
            m_root.IsExpanded = true;
        }

        /// <summary>
        /// True when the index marks are listed under their topics; otherwise only the topics are.
        /// </summary>
        public virtual bool ShowMarks
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_showMarks;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_showMarks != value)
                {
                    m_showMarks = value;
                    UpdateFilter();
                    OnPropertyChanged("ShowMarks");
                }
            }
        }

        /// <summary>
        /// Reads the topics when the page is shown; while it is shown, the view model reads them
        /// again when they change.
        /// </summary>
        protected override void OnIsVisibleChanged()
        {
            if (IsVisible)
            {
                Refresh();
            }
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();
            if (IsVisible)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Reads the tree again from the document (an empty tree without a document) and shows it.
        /// </summary>
        protected void Refresh()
        {
            foreach (EntryModel child in m_root.Children)
            {
                child.Dispose();
            }
            m_root.Children.Clear();
            if (Document != null)
            {
                FillTopics(m_root);
            }
            UpdateFilter();
        }

        /// <summary>
        /// Works out which entries are shown: every topic, and the marks only while ShowMarks is
        /// on; an entry's children are listed only while it is expanded.
        /// </summary>
        public virtual void UpdateFilter()
        {
            m_root.UpdateVisibleSubTree(entry => ShowMarks || !(entry is IndexMarkModel));
        }
    }
}
