using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of the application as a whole: rulers, the pages page, the word count,
    /// wireframes, and what a book brings up to date before it is output.
    /// </summary>
    public class ApplicationSettings : Settings
    {
        private bool m_showRulers;
        private bool m_showWordCount;
        private bool m_preferFilledWireframeMode;
        private int m_pagesPageCellSize;
        private bool m_pagesPageAutoScroll;
        private bool m_bookUpdatePageNumbersAutomatically;
        private bool m_bookUpdateNumbersBeforeOutput;
        private bool m_bookUpdateTocsBeforeOutput;
        private bool m_bookUpdateIndexBeforeOutput;
        private bool m_bookUpdateEndnotesBeforeOutput;
        private bool m_bookUpdateCrossReferencesBeforeOutput;

        public override string Name => "ApplicationSettings";

        /// <summary>
        /// Whether the rulers are shown around the document view.
        /// </summary>
        public bool ShowRulers
        {
            get { return m_showRulers; }
            set { SetValue(ref m_showRulers, value, nameof(ShowRulers)); }
        }

        /// <summary>
        /// Whether the word count is shown.
        /// </summary>
        public bool ShowWordCount
        {
            get { return m_showWordCount; }
            set { SetValue(ref m_showWordCount, value, nameof(ShowWordCount)); }
        }

        /// <summary>
        /// Whether the automatic wireframe view mode fills shapes.
        /// </summary>
        public bool PreferFilledWireframeMode
        {
            get { return m_preferFilledWireframeMode; }
            set { SetValue(ref m_preferFilledWireframeMode, value, nameof(PreferFilledWireframeMode)); }
        }

        /// <summary>
        /// The size of the thumbnails on the pages page (a CellSize value).
        /// </summary>
        public int PagesPageCellSize
        {
            get { return m_pagesPageCellSize; }
            set { SetValue(ref m_pagesPageCellSize, value, nameof(PagesPageCellSize)); }
        }

        /// <summary>
        /// Whether the pages page scrolls to the current page.
        /// </summary>
        public bool PagesPageAutoScroll
        {
            get { return m_pagesPageAutoScroll; }
            set { SetValue(ref m_pagesPageAutoScroll, value, nameof(PagesPageAutoScroll)); }
        }

        /// <summary>
        /// Whether a book numbers its pages again whenever a chapter changes.
        /// </summary>
        public bool BookUpdatePageNumbersAutomatically
        {
            get { return m_bookUpdatePageNumbersAutomatically; }
            set { SetValue(ref m_bookUpdatePageNumbersAutomatically, value, nameof(BookUpdatePageNumbersAutomatically)); }
        }

        /// <summary>
        /// Whether a book updates its numbering before it is printed or exported.
        /// </summary>
        public bool BookUpdateNumbersBeforeOutput
        {
            get { return m_bookUpdateNumbersBeforeOutput; }
            set { SetValue(ref m_bookUpdateNumbersBeforeOutput, value, nameof(BookUpdateNumbersBeforeOutput)); }
        }

        /// <summary>
        /// Whether a book updates its tables of contents before output.
        /// </summary>
        public bool BookUpdateTocsBeforeOutput
        {
            get { return m_bookUpdateTocsBeforeOutput; }
            set { SetValue(ref m_bookUpdateTocsBeforeOutput, value, nameof(BookUpdateTocsBeforeOutput)); }
        }

        /// <summary>
        /// Whether a book updates its index before output.
        /// </summary>
        public bool BookUpdateIndexBeforeOutput
        {
            get { return m_bookUpdateIndexBeforeOutput; }
            set { SetValue(ref m_bookUpdateIndexBeforeOutput, value, nameof(BookUpdateIndexBeforeOutput)); }
        }

        /// <summary>
        /// Whether a book updates its endnotes before output.
        /// </summary>
        public bool BookUpdateEndnotesBeforeOutput
        {
            get { return m_bookUpdateEndnotesBeforeOutput; }
            set { SetValue(ref m_bookUpdateEndnotesBeforeOutput, value, nameof(BookUpdateEndnotesBeforeOutput)); }
        }

        /// <summary>
        /// Whether a book updates its cross references before output.
        /// </summary>
        public bool BookUpdateCrossReferencesBeforeOutput
        {
            get { return m_bookUpdateCrossReferencesBeforeOutput; }
            set { SetValue(ref m_bookUpdateCrossReferencesBeforeOutput, value, nameof(BookUpdateCrossReferencesBeforeOutput)); }
        }

        protected override void ReadNode(XmlReader reader)
        {
            switch (reader.Name)
            {
                case nameof(ShowRulers):
                    ShowRulers = ReadBooleanNode(reader);
                    break;
                case nameof(ShowWordCount):
                    ShowWordCount = ReadBooleanNode(reader);
                    break;
                case nameof(PreferFilledWireframeMode):
                    PreferFilledWireframeMode = ReadBooleanNode(reader);
                    break;
                case nameof(PagesPageCellSize):
                    PagesPageCellSize = ReadIntegerNode(reader);
                    break;
                case nameof(PagesPageAutoScroll):
                    PagesPageAutoScroll = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdatePageNumbersAutomatically):
                    BookUpdatePageNumbersAutomatically = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdateNumbersBeforeOutput):
                    BookUpdateNumbersBeforeOutput = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdateTocsBeforeOutput):
                    BookUpdateTocsBeforeOutput = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdateIndexBeforeOutput):
                    BookUpdateIndexBeforeOutput = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdateEndnotesBeforeOutput):
                    BookUpdateEndnotesBeforeOutput = ReadBooleanNode(reader);
                    break;
                case nameof(BookUpdateCrossReferencesBeforeOutput):
                    BookUpdateCrossReferencesBeforeOutput = ReadBooleanNode(reader);
                    break;
                default:
                    base.ReadNode(reader);
                    break;
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, nameof(ShowRulers), ShowRulers);
            WriteBooleanNode(writer, nameof(ShowWordCount), ShowWordCount);
            WriteBooleanNode(writer, nameof(PreferFilledWireframeMode), PreferFilledWireframeMode);
            WriteIntegerNode(writer, nameof(PagesPageCellSize), PagesPageCellSize);
            WriteBooleanNode(writer, nameof(PagesPageAutoScroll), PagesPageAutoScroll);
            WriteBooleanNode(writer, nameof(BookUpdatePageNumbersAutomatically), BookUpdatePageNumbersAutomatically);
            WriteBooleanNode(writer, nameof(BookUpdateNumbersBeforeOutput), BookUpdateNumbersBeforeOutput);
            WriteBooleanNode(writer, nameof(BookUpdateTocsBeforeOutput), BookUpdateTocsBeforeOutput);
            WriteBooleanNode(writer, nameof(BookUpdateIndexBeforeOutput), BookUpdateIndexBeforeOutput);
            WriteBooleanNode(writer, nameof(BookUpdateEndnotesBeforeOutput), BookUpdateEndnotesBeforeOutput);
            WriteBooleanNode(writer, nameof(BookUpdateCrossReferencesBeforeOutput), BookUpdateCrossReferencesBeforeOutput);
        }
    }
}
