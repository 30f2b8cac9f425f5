/*
 * Holds the options for placing a book page: whether to continue from the previous chapter, a
 * start page number, the book and chapter it refers to, and a not-first-chapter flag. Each setter
 * raises a property-change notification named after its property, and only when the stored value
 * actually changes. Disposing releases the book and chapter references before the base data source
 * disposes.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class BooksPageOptionsDataSource : DataSource
    {
        private bool m_continueFromPreviousChapter;
        private int m_startPageNumber;
        private BookEntry m_book;
        private BookChapterEntry m_chapter;
        private bool m_notFirstChapter;

        public BooksPageOptionsDataSource(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public virtual bool ContinueFromPreviousChapter
        {
            // MarshalAs U1 makes the bool cross interop as a single byte, both on return here and
            // on the setter's parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_continueFromPreviousChapter;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Assigning the current value again raises nothing, so listeners only hear about
                // real changes.
                if (m_continueFromPreviousChapter != value)
                {
                    m_continueFromPreviousChapter = value;
                    OnPropertyChanged("ContinueFromPreviousChapter");
                }
            }
        }

        public virtual int StartPageNumber
        {
            get
            {
                return m_startPageNumber;
            }
            set
            {
                if (m_startPageNumber != value)
                {
                    m_startPageNumber = value;
                    OnPropertyChanged("StartPageNumber");
                }
            }
        }

        public virtual BookEntry Book
        {
            get
            {
                return m_book;
            }
            set
            {
                // Compared by reference, not Equals: a distinct object with identical content
                // still replaces the field and notifies.
                if (!object.ReferenceEquals(m_book, value))
                {
                    m_book = value;
                    OnPropertyChanged("Book");
                }
            }
        }

        public virtual BookChapterEntry Chapter
        {
            get
            {
                return m_chapter;
            }
            set
            {
                if (!object.ReferenceEquals(m_chapter, value))
                {
                    m_chapter = value;
                    OnPropertyChanged("Chapter");
                }
            }
        }

        public virtual bool NotFirstChapter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_notFirstChapter;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_notFirstChapter != value)
                {
                    m_notFirstChapter = value;
                    OnPropertyChanged("NotFirstChapter");
                }
            }
        }

        /// <summary>
        /// The data source lets go of the book and chapter it was opened on.
        /// </summary>
        private void DisposeUipData()
        {
            // Cleared through the fields, not the setters, so no Book or Chapter change
            // notification is raised during disposal.
            m_book = null;
            m_chapter = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path drops the references; the false path goes straight to the
            // base.
            if (disposing)
            {
                try
                {
                    DisposeUipData();
                }
                finally
                {
                    // In a finally block so the base disposal still runs even if clearing the
                    // references throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
