using Story;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One text style in the text styles list: its kind, whether it has child styles and whether
    /// it is the style of the current text. The engine fills these in.
    /// </summary>
    public partial class TextStyleDataSource : DataSource
    {
        private StyleType m_styleType = StyleType.None;
        private bool m_hasChildren;
        private bool m_isSelected;

        public TextStyleDataSource()
            : base(Application.Current)
        {
        }

        public virtual StyleType StyleType
        {
            get { return m_styleType; }
            set
            {
                if (m_styleType != value)
                {
                    m_styleType = value;
                    OnPropertyChanged(nameof(StyleType));
                    OnPropertyChanged(nameof(IsNone));
                    OnPropertyChanged(nameof(IsParagraph));
                }
            }
        }

        /// <summary>
        /// True for the entry that stands for no style.
        /// </summary>
        public virtual bool IsNone
        {
            get { return m_styleType == StyleType.None; }
        }

        /// <summary>
        /// True for a paragraph style; a character or group style is not one.
        /// </summary>
        public virtual bool IsParagraph
        {
            get { return m_styleType == StyleType.Paragraph; }
        }

        public virtual bool HasChildren
        {
            get { return m_hasChildren; }
            set
            {
                if (m_hasChildren != value)
                {
                    m_hasChildren = value;
                    OnPropertyChanged(nameof(HasChildren));
                }
            }
        }

        /// <summary>
        /// True when this is the style of the current text.
        /// </summary>
        public virtual bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }
    }
}
