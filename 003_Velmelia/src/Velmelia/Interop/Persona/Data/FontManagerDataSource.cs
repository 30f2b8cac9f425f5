using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the font manager: the fonts that the engine lists for the document, the
    /// font chosen in the manager and whether the manager is shown. One instance is kept by the
    /// panel service and shared by every font manager window, so its state survives closing one.
    /// </summary>
    public class FontManagerDataSource : DataSource
    {
        private readonly ObservableCollection<FontManagerFont> m_fonts = new ObservableCollection<FontManagerFont>();
        private FontWrapper m_selectedFont;
        private bool m_isVisible;
        private string m_sortColumn;
        private bool m_sortDescending;

        public FontManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public ObservableCollection<FontManagerFont> Fonts
        {
            get { return m_fonts; }
        }

        public FontWrapper SelectedFont
        {
            get { return m_selectedFont; }
        }

        public bool IsVisible
        {
            get { return m_isVisible; }
        }

        public void SetSelectedFont(FontWrapper wrapper)
        {
            m_selectedFont = wrapper;
            OnPropertyChanged("SelectedFont");
        }

        public void SetVisible(bool visible)
        {
            if (m_isVisible != visible)
            {
                m_isVisible = visible;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Sorts the fonts by the column whose header was clicked: its tag names the property shown
        /// in that column. Clicking the same column again reverses the order. An unknown tag
        /// leaves the list as it is.
        /// </summary>
        public void Sort(string column)
        {
            Comparison<FontManagerFont> comparison;
            switch (column)
            {
                case "Name":
                    comparison = Module1.CompareFontsByName;
                    break;
                case "Status":
                    comparison = Module1.CompareFontsByStatus;
                    break;
                case "SubstitutionFamily":
                    comparison = Module1.CompareFontsBySubstitutionFamily;
                    break;
                case "SubstitutionStyle":
                    comparison = Module1.CompareFontsBySubstitutionStyle;
                    break;
                default:
                    return;
            }

            m_sortDescending = column == m_sortColumn && !m_sortDescending;
            m_sortColumn = column;

            List<FontManagerFont> sorted = new List<FontManagerFont>(m_fonts);
            sorted.Sort(comparison);
            if (m_sortDescending)
            {
                sorted.Reverse();
            }

            m_fonts.Clear();
            foreach (FontManagerFont font in sorted)
            {
                m_fonts.Add(font);
            }
        }
    }
}
