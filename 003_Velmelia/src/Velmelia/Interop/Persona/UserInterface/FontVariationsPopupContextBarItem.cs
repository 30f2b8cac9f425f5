using System.Windows.Input;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A class for a context bar item to represent a popup of font variations
    /// </summary>
    public class FontVariationsPopupContextBarItem : ContextBarItem
    {
        #region Private member variables
        private bool m_isOpen;
        private ICommand m_command;
        #endregion

        #region Protected member variables
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public FontVariationsPopupContextBarItem()
        {
            // Starting closed means the popup only opens once IsOpen is set to true.
            m_isOpen = false;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Controls opening and closing of the popup
        /// </summary>
        public virtual bool IsOpen
        {
            get { return m_isOpen; }
            set
            {
                // The change check stops redundant "IsOpen" notifications, which matters when a
                // binding writes the same value back.
                if (!Equals(m_isOpen, value))
                {
                    m_isOpen = value;
                    OnPropertyChanged("IsOpen");
                }
            }
        }

        /// <summary>
        /// Command executed when the popup is closed and all editing should be finished
        /// </summary>
        public virtual ICommand EndEditingCommand
        {
            get
            {
                return m_command;
            }
            set
            {
                // Replacing the command raises "EndEditingCommand" so that bound controls pick up
                // the new command; assigning the same one again stays silent.
                if (!Equals(m_command, value))
                {
                    m_command = value;
                    OnPropertyChanged("EndEditingCommand");
                }
            }
        }

        #endregion

        #region Public methods
        #endregion

        #region Protected properties
        #endregion

        #region Protected methods
        #endregion

        #region Overrides
        #endregion
    }
}
