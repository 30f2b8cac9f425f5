/*
 * A bindable preview row for a place tool. It holds a thumbnail, a name, several display flags, a
 * row index and a page list with a selected page, and each setter raises PropertyChanged only when
 * the stored value actually changes. Expansion and page selection go through Set methods whose
 * user flag raises extra events even when the value is unchanged. A nested helper passes a
 * finished thumbnail back to its owner only while both still refer to the same tree node.
 * Disposing the row disposes its node and then its source item.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Velmelia.Interop.Persona.Data
{
    public class PlaceToolPreviewViewModel : INotifyPropertyChanged, IDisposable
    {
        private BitmapSource m_image;
        private string m_name;
        private bool m_isSelected;
        private bool m_isChild;
        private bool m_isExpanded;
        private bool m_isParent;
        private bool m_hasPages;
        private bool m_hasNameLabel;
        private int m_rowIndex;
        private ObservableCollection<PlaceToolPageViewModel> m_pages;
        private int m_selectedPageIndex;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual BitmapSource Image
        {
            get { return m_image; }
            set
            {
                // BitmapSource does not overload ==, so this is a reference check: reassigning the
                // same bitmap instance raises nothing.
                if (m_image != value)
                {
                    m_image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

        public virtual string Name
        {
            get { return m_name; }
            set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public virtual bool IsSelected
        {
            // These MarshalAs attributes make the bool travel as one byte when the accessor is
            // called across a native boundary; ordinary managed callers are unaffected.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isSelected; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public virtual bool IsChild
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isChild; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isChild != value)
                {
                    m_isChild = value;
                    OnPropertyChanged("IsChild");
                }
            }
        }

        public virtual bool IsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isExpanded; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { SetIsExpanded(value, true); }
        }

        /// <summary>
        /// With user true, ExpandedValueChanged fires whether or not the value changed; with user
        /// false, only PropertyChanged can fire. Example: from false, SetIsExpanded(true, false)
        /// stores true and raises only PropertyChanged; a following SetIsExpanded(true, true)
        /// raises only ExpandedValueChanged.
        /// </summary>
        public void SetIsExpanded([MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_isExpanded != value)
            {
                m_isExpanded = value;
                // The user event fires before PropertyChanged, so its handlers already read the
                // new value while bindings have not yet been told.
                if (user)
                    ExpandedValueChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged("IsExpanded");
            }
            else
            {
                // The value is unchanged, so PropertyChanged is skipped, but a user action is
                // still reported.
                if (user)
                    ExpandedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnIsExpandedChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (user)
                ExpandedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool IsParent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isParent; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isParent != value)
                {
                    m_isParent = value;
                    OnPropertyChanged("IsParent");
                }
            }
        }

        /// <summary>
        /// The backing field is m_hasPages, but the notification name must match the property name,
        /// HasPageCombo, for bindings to refresh.
        /// </summary>
        public virtual bool HasPageCombo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_hasPages; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_hasPages != value)
                {
                    m_hasPages = value;
                    OnPropertyChanged("HasPageCombo");
                }
            }
        }

        public virtual bool HasNameLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_hasNameLabel; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_hasNameLabel != value)
                {
                    m_hasNameLabel = value;
                    OnPropertyChanged("HasNameLabel");
                }
            }
        }

        public virtual int RowIndex
        {
            get { return m_rowIndex; }
            set
            {
                if (m_rowIndex != value)
                {
                    m_rowIndex = value;
                    OnPropertyChanged("RowIndex");
                }
            }
        }

        /// <summary>
        /// Only a different collection instance raises PropertyChanged here; adding or removing
        /// pages is reported by the collection's own CollectionChanged.
        /// </summary>
        public virtual ObservableCollection<PlaceToolPageViewModel> Pages
        {
            get { return m_pages; }
            set
            {
                if (m_pages != value)
                {
                    m_pages = value;
                    OnPropertyChanged("Pages");
                }
            }
        }

        public virtual int SelectedPageIndex
        {
            get { return m_selectedPageIndex; }
            set { SetSelectedPageIndex(value, true); }
        }

        /// <summary>
        /// This follows the same rules as SetIsExpanded. No check is made against Pages.Count, so
        /// any int is stored. Example: at 2, SetSelectedPageIndex(2, true) raises
        /// SelectedPageValueChanged alone, and SetSelectedPageIndex(3, false) raises
        /// PropertyChanged alone.
        /// </summary>
        public void SetSelectedPageIndex(int value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_selectedPageIndex != value)
            {
                m_selectedPageIndex = value;
                if (user)
                    SelectedPageValueChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged("SelectedPageIndex");
            }
            else
            {
                if (user)
                    SelectedPageValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnSelectedPageIndexChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (user)
                SelectedPageValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual event EventHandler ExpandedValueChanged;

        public virtual event EventHandler SelectedPageValueChanged;

        /// <summary>
        /// Both references belong to this row and are disposed with it. ThumbnailHelper compares
        /// m_node against its own node to decide whether a result still applies.
        /// </summary>
        internal readonly PlaceItemPointer m_source;
        internal readonly PlaceTreeNode m_node;

        /// <summary>
        /// The new bitmap is stored before the old one is disposed, so Image never exposes a
        /// disposed object. The old one is disposed only if its runtime type implements
        /// IDisposable.
        /// </summary>
        public void OnThumbnailComplete(BitmapSource bitmap)
        {
            var tmp = Image;
            Image = bitmap;
            (tmp as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Nothing happens when disposing is false. The finally block makes sure m_source is
        /// disposed even if disposing m_node throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_node.Dispose();
                }
                finally
                {
                    m_source.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive keeps this object reachable until Dispose(true) has finished with its
            // native-backed fields.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps its own item, node and place-state references for one thumbnail request, plus a
        /// link back to the row that asked for it.
        /// </summary>
        protected class ThumbnailHelper : IDisposable
        {
            private Document m_document;
            private readonly PlaceItemPointer m_item;
            private readonly PlaceTreeNode m_node;
            private PlaceToolPreviewViewModel m_owner;
            private readonly PlaceStatePointer m_placeState;

            /// <summary>
            /// task.Result blocks until the task finishes and rethrows a fault wrapped in
            /// AggregateException. A null bitmap leaves the current Image in place. A bitmap for a
            /// node other than the owner's current m_node is dropped without being disposed.
            /// </summary>
            public void OnComplete(Task<BitmapSource> task)
            {
                var bitmap = task.Result;
                if (bitmap != null && m_owner.m_node == m_node)
                    m_owner.OnThumbnailComplete(bitmap);
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Disposal runs place state, then node, then item. The nested finally blocks let each
            /// one be attempted even if an earlier one throws. m_document and m_owner are not
            /// released here.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        m_placeState.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_node.Dispose();
                        }
                        finally
                        {
                            m_item.Dispose();
                        }
                    }
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
}
