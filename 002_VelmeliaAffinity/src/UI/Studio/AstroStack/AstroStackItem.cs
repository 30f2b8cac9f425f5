using System.Collections;
using System.Linq;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// A row of the astro stack pages: a file, a file group or a stacked image, by its index in
    /// the tool's list. The check boxes of a row (enabled, visible) and its name can be changed
    /// in place; the page's commands then pass the row to the tool.
    /// </summary>
    public class AstroStackItem : NotifyPropertyChanged
    {
        private string m_title;
        private bool m_isEnabled;
        private bool m_isVisible;
        private bool m_isSelected;

        public AstroStackItem(string title, int index, bool isEnabled)
            : this(title, index, isEnabled, true, false)
        {
        }

        public AstroStackItem(string title, int index, bool isEnabled, bool isVisible, bool isSelected)
            : this(title, index, isEnabled, isVisible, isSelected, default(AstroStackColourMapType), false)
        {
        }

        public AstroStackItem(string title, int index, bool isEnabled, bool isVisible, bool isSelected, AstroStackColourMapType colourMapType, bool isColourMapped)
        {
            m_title = title;
            Index = index;
            m_isEnabled = isEnabled;
            m_isVisible = isVisible;
            m_isSelected = isSelected;
            ColourMapType = colourMapType;
            IsColourMapped = isColourMapped;
        }

        /// <summary>
        /// The row's index in the tool's list.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// The indexes of the rows chosen in a page's list, as its SelectionChangedCommand takes them.
        /// </summary>
        public static IndexSet Indexes(IList rows)
        {
            return new IndexSet(rows.Cast<AstroStackItem>().Select(row => row.Index));
        }

        public string Title
        {
            get { return m_title; }
            set
            {
                if (m_title != value)
                {
                    m_title = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// True when the file takes part in the stack.
        /// </summary>
        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// True when the stacked image is shown.
        /// </summary>
        public bool IsVisible
        {
            get { return m_isVisible; }
            set
            {
                if (m_isVisible != value)
                {
                    m_isVisible = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The colour map of a stacked image, and whether its layer is colour mapped.
        /// </summary>
        public AstroStackColourMapType ColourMapType { get; private set; }

        public bool IsColourMapped { get; private set; }
    }
}
