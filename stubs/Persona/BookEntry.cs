// Stands in for the native engine: the books and chapters that the engine keeps open. The stand-in
// has no book behind it: its chapter list starts empty, a selection set is kept and read back, and
// the refresh calls find nothing to read.
using System.Collections.Generic;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    public class BookEntry
    {
        private readonly List<BookChapterEntry> m_chapters = new List<BookChapterEntry>();
        private List<BookChapterEntry> m_selectedChapters = new List<BookChapterEntry>();
        private int m_index;

        public UnitValueConverter UnitValueConverter
        {
            get { return null; }
        }

        public List<BookChapterEntry> Chapters
        {
            get { return m_chapters; }
        }

        public List<BookChapterEntry> SelectedChapters
        {
            get { return m_selectedChapters; }
            set { m_selectedChapters = value; }
        }

        /// <summary>
        /// The engine rereads the book's chapters here; the stand-in has none to read.
        /// </summary>
        public void UpdateChapters()
        {
        }

        /// <summary>
        /// The engine's name of the book (its file's, or from its position when untitled); the
        /// stand-in has no book to name.
        /// </summary>
        public string Name
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Keeps the book's position, from which the engine names an untitled book.
        /// </summary>
        public void UpdateName(int index)
        {
            m_index = index;
        }
    }

    public class BookChapterEntry
    {
        public bool IsHighlighted { get; set; }

        public bool IsKey
        {
            get { return false; }
        }

        public bool IsValid
        {
            get { return false; }
        }

        /// <summary>
        /// The engine opens the chapter's document; the stand-in has no document to open.
        /// </summary>
        public void OpenChapterDocument()
        {
        }
    }
}
