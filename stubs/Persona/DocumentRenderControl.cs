// Stands in for the native engine (Persona): the control in which the engine renders a document
// view. The engine and its renderer are not rebuilt here: the control renders nothing and has no
// native window; the view options it is given are kept and read back.

namespace Velmelia.Interop.Persona
{
    public class DocumentRenderControl : System.Windows.Controls.Control
    {
        private bool m_highlightFields;
        private bool m_highlightMissingFonts;
        private bool m_highlightMissingGlyphs;
        private bool m_showAnchors;
        private bool m_showIndexMarks;
        private bool m_showNoteMarks;
        private bool m_showSpecialCharacters;

        /// <summary>
        /// The engine marks the view that it renders into as active; the stand-in renders into
        /// none.
        /// </summary>
        public bool IsActive
        {
            get { return false; }
        }

        public bool HighlightFields
        {
            get { return m_highlightFields; }
            set { m_highlightFields = value; }
        }

        public bool HighlightMissingFonts
        {
            get { return m_highlightMissingFonts; }
            set { m_highlightMissingFonts = value; }
        }

        public bool HighlightMissingGlyphs
        {
            get { return m_highlightMissingGlyphs; }
            set { m_highlightMissingGlyphs = value; }
        }

        public bool ShowAnchors
        {
            get { return m_showAnchors; }
            set { m_showAnchors = value; }
        }

        public bool ShowIndexMarks
        {
            get { return m_showIndexMarks; }
            set { m_showIndexMarks = value; }
        }

        public bool ShowNoteMarks
        {
            get { return m_showNoteMarks; }
            set { m_showNoteMarks = value; }
        }

        public bool ShowSpecialCharacters
        {
            get { return m_showSpecialCharacters; }
            set { m_showSpecialCharacters = value; }
        }

        /// <summary>
        /// The native window the engine renders this view into; the stand-in has none.
        /// </summary>
        internal unsafe DocumentRenderWindow* GetWindow()
        {
            return null;
        }
    }
}
