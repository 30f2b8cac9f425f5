/*
 * Holds the TOC page's table of text-style entries and an enabled flag, and raises a
 * property-change notification only when a setter receives a different value. On managed disposal
 * it hands the entry collection to ShrinkTo with a target of zero and the parent's
 * DetachTextStyleModel as the callback, so entries are unhooked by the same data source that
 * hooked them; the base is disposed afterwards. On the finalizer path only base disposal runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class TocTextStylesTableReflectedItem : ReflectedCustomPlaceholderItem
    {
        private ObservableCollection<TextStyleTocEntryViewModel> m_textStyles;
        private bool m_isEnabled;

        public TocPageDataSource m_parent;

        public TocTextStylesTableReflectedItem(TocPageDataSource parent)
        {
            m_parent = parent;
            // If allocating the collection throws, the base is disposed before rethrowing, because
            // a constructor that fails returns no object a caller could dispose.
            try
            {
                m_textStyles = new ObservableCollection<TextStyleTocEntryViewModel>();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DetachTextStyles()
        {
            Action<TextStyleTocEntryViewModel> detach = m_parent.DetachTextStyleModel;
            ObservableCollectionExtensions.ShrinkTo<TextStyleTocEntryViewModel>(m_textStyles, 0, detach);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The collection of text styles to optionally include in the TOC.
        /// </summary>
        public virtual ObservableCollection<TextStyleTocEntryViewModel> TextStyles 
        {
            get { return m_textStyles; }
            set
            {
                // Compares references, so setting a different collection with equal contents still
                // raises TextStyles.
                if (m_textStyles != value)
                {
                    m_textStyles = value;
                    OnPropertyChanged(@"TextStyles");
                }
            }
        }

        /// <summary>
        /// Whether to use custom include text styles
        /// </summary>
        public virtual bool IsEnabled
        {
            // U1 marshals the flag as a single byte across the native boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged(@"IsEnabled");
                }
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                try
                {
                    DetachTextStyles();
                }
                finally
                {
                    // Runs in finally so base cleanup happens even when detaching entries throws.
                    base.Dispose(disposing);
                }
            else
                base.Dispose(disposing);
        }
    }
}
