using System;
using System.Windows;

using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Abstract base class for creating a colour context bar item.
        /// </summary>
        public abstract class ColourContextBarItem: ContextBarItem
        {
            /// <summary>
            /// Construct a ColourContextBarItem with the specified text and colour.
            /// </summary>
            /// <param name="text">Text description.</param>
            /// <param name="colour">Colour data.</param>
            public ColourContextBarItem(string text, Colour colour) : base()
            {
                // Null colours are refused by default; a subclass or caller must set AllowNone to
                // permit them.
                m_allowNone = false;
                m_colour = colour;
                m_text = text;
                // Each command is created once here, and the getters always return these same
                // instances, so bindings can hold on to them.
                m_beginEditCommand = new DelegateCommand(OnBeginEditCommand);
                m_continueEditCommand = new DelegateCommand(OnContinueEditCommand);
                m_endEditCommand = new DelegateCommand(OnEndEditCommand);
            }

            /// <summary>
            /// Text description.
            /// </summary>
            public virtual string Text
            {
                get { return m_text; }
            }

            /// <summary>
            /// Colour data.
            /// </summary>
            public virtual Colour Colour
            {
                get { return m_colour; }
                set
                {
                    // object.Equals handles a null on either side, so setting null twice raises no
                    // second notification.
                    if(!object.Equals(m_colour, value))
                    {
                        m_colour = value;
                        OnPropertyChanged("Colour");
                    }
                }
            }

            /// <summary>
            /// Colour conversion profiles.
            /// </summary>
            public virtual ColourProfiles ColourProfile
            {
                get { return m_colourProfile; }
                set
                {
                    if(!object.Equals(m_colourProfile, value))
                    {
                        m_colourProfile = value;
                        OnPropertyChanged("ColourProfile");
                    }
                }
            }

            /// <summary>
            /// End edit command.
            /// </summary>
            public virtual DelegateCommand EndEditCommand
            {
                get { return m_endEditCommand; }
            }
            
            /// <summary>
            /// Begin edit command
            /// </summary>
            public virtual DelegateCommand BeginEditCommand
            {
                get { return m_beginEditCommand; }
            }
           
            /// <summary>
            /// Continue edit command
            /// </summary>
            public virtual DelegateCommand ContinueEditCommand
            {
                get { return m_continueEditCommand; }
            }

            /// <summary>
            /// Allow setting null as colour
            /// </summary>
            public virtual bool AllowNone
            {
                get { return m_allowNone;  }
                // The setter raises no change notification, so a UI bound to AllowNone does not
                // see later changes.
                set { m_allowNone = value; }
            }

            /// <summary>
            /// Called when an end edit command is invoked.
            /// </summary>
            /// <param name="parameter">Command parameter.</param>
            protected virtual void OnEndEditCommand(object parameter)
            {
                // Ending an edit passes preview as false, making it the only step that reports a
                // final rather than a preview colour.
                OnColourChanged((IColourContext)parameter, false);
            }

            /// <summary>
            /// Called when a begin edit command is invoked.
            /// </summary>
            /// <param name="parameter">Command parameter.</param>
            protected virtual void OnBeginEditCommand(object parameter)
            {
                // Beginning an edit is treated as a preview, the same as continuing it; only the
                // end edit step differs.
                OnColourChanged((IColourContext)parameter, true);
            }
            
            /// <summary>
            /// Called when a continue edit command is invoked.
            /// </summary>
            /// <param name="parameter">Command parameter.</param>
            protected virtual void OnContinueEditCommand(object parameter)
            {
                // The parameter is cast directly, so any command parameter that is not an
                // IColourContext throws InvalidCastException.
                OnColourChanged((IColourContext)parameter, true);
            }

            /// <summary>
            /// The preview flag separates the begin and continue steps, which pass true, from the
            /// end step, which passes false.
            /// </summary>
            protected abstract void OnColourChanged(IColourContext colour, bool preview);

            protected bool m_allowNone;
            private Colour m_colour;
            private string m_text;
            private DelegateCommand m_endEditCommand;
            private DelegateCommand m_beginEditCommand;
            private DelegateCommand m_continueEditCommand;

            private ColourProfiles m_colourProfile;

            private void SetColourProfile(ColourProfiles value)
            {
                // Unlike the ColourProfile setter, this writes the value and notifies without
                // checking for a change.
                m_colourProfile = value;
                OnPropertyChanged("ColourProfile");
            }
        }
    }
}
