using Velmelia.Interop.Persona.Commands;
using System.Windows;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// An <see cref="ContextBarItem"/> that shows text, which can optionally be
    /// made read only
    /// </summary>
    public class StringContextBarItem : ContextBarItem
    {
        #region Fields

        private DelegateCommand m_textChangedCommand;
        private string m_text;
        private bool m_readOnly;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="TextChangedCommand"/> for the <see cref="Text"/> property
        /// </summary>
        public virtual DelegateCommand TextChangedCommand
        {
            get
            {
                return m_textChangedCommand;
            }

            set
            {
                // Reference comparison, so a notification is raised only when a different command
                // instance is assigned.
                if (m_textChangedCommand != value)
                {
                    m_textChangedCommand = value;
                    OnPropertyChanged(nameof(TextChangedCommand));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the text is read only
        /// </summary>
        public virtual bool IsReadOnly
        {
            get
            {
                return m_readOnly;
            }

            set
            {
                if (m_readOnly != value)
                {
                    m_readOnly = value;
                    OnPropertyChanged(nameof(IsReadOnly));
                }
            }
        }

        /// <summary>
        /// Gets or sets the text
        /// </summary>
        public virtual string Text
        {
            get
            {
                return m_text;
            }

            set
            {
                // Setting Text counts as a user edit, so it reaches OnTextChanged even when the
                // value is unchanged. Code that sets the text itself and wants no subclass
                // reaction should call SetText with user set to false.
                SetText(value, true);
            }

        }

        #endregion

        

        #region Constructors

        /// <summary>
        /// Constructs a <see cref="StringContextBarItem"/>
        /// </summary>
        /// <param name="text">The text for the item</param>
        public StringContextBarItem(string text)
        {
            m_text = text;
            // The command is assigned through the virtual property, so an override of
            // TextChangedCommand runs before a derived constructor has run.
            TextChangedCommand = new DelegateCommand(OnPreviewTextChanged);
        }

        /// <summary>
        /// Constructs a <see cref="StringContextBarItem"/>
        /// </summary>
        public StringContextBarItem()
        {
            // Starts empty rather than null, so the first comparison in SetText sees a string.
            m_text = "";
            TextChangedCommand = new DelegateCommand(OnPreviewTextChanged);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Set the text value
        /// </summary>
        /// <param name="value">The new value of text</param>
        /// <param name="user">Indicates if the user is setting the value</param>
        public void SetText(string value,bool user)
        {
            // Ordinal comparison, so a null and an empty string count as different values. When
            // the text really changes, subclasses are told before the interface is notified, so an
            // override of OnTextChanged still sees the property-changed notification as pending.
            if (m_text != value)
            {
                m_text = value;
                OnTextChanged(user);
                OnPropertyChanged(nameof(Text));
            }
            else if(user)
            {
                // A user edit that leaves the text unchanged still reaches OnTextChanged, so
                // subclasses can act on every edit. Only Text's property-changed notification is
                // skipped.
                OnTextChanged(user);
            }
        }

        /// <summary>
        /// A method called when <see cref="Text"/> changes
        /// </summary>
        /// <remarks>
        /// A derived class can override this to take some action when
        /// <see cref="Text"/> changes
        /// </remarks>
        protected virtual void OnTextChanged()
        {
        }

        /// <summary>
        /// Derived classes are told only about user edits. A programmatic SetText(value, false)
        /// updates the text and raises property-changed but never calls the protected override.
        /// </summary>
        private void OnTextChanged(bool user)
        {
            if (user)
            {
                OnTextChanged();
            }
        }

        /// <summary>
        /// A method called by the <see cref="TextChangedCommand"/> before
        /// setting the <see cref="Text"/> value
        /// </summary>
        /// <remarks>
        /// <para>A derived class can override this to do some work after the text has been edited but
        /// before the <see cref="Text"/> property has been updated.</para>
        /// </remarks>
        /// <param name="object">The object associated with the event that triggered this method to be called</param>
        protected virtual void OnPreviewTextChanged(object @object)
        {
        }

        #endregion
    }
}
