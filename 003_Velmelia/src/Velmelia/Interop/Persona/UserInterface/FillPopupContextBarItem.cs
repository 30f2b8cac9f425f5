using Velmelia.Interop.Persona.ColourToys.Internal;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that opens a popup for editing a fill in one colour context.
    /// </summary>
    public partial class FillPopupContextBarItem : ContextBarItem
    {
        private ColourContext m_context;
        private bool m_solidFillOnly;

        public FillPopupContextBarItem()
        {
        }

        /// <summary>
        /// The colour context the popup edits (text, line, ...).
        /// </summary>
        public virtual ColourContext Context
        {
            get { return m_context; }
            set
            {
                if (m_context != value)
                {
                    m_context = value;
                    OnPropertyChanged("Context");
                }
            }
        }

        /// <summary>
        /// True when the popup offers solid colours only.
        /// </summary>
        public virtual bool SolidFillOnly
        {
            get { return m_solidFillOnly; }
            set
            {
                if (m_solidFillOnly != value)
                {
                    m_solidFillOnly = value;
                    OnPropertyChanged("SolidFillOnly");
                }
            }
        }
    }
}
