using System;
using System.ComponentModel;
using System.Windows;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Provides information about Persona's colour picker.
	/// </summary>
	public class PickerDataSource : INotifyPropertyChanged
	{
        /// <summary>
        /// Subscribes to the shared service so every picker instance follows colour changes made by
        /// the others.
        /// </summary>
        public PickerDataSource(INotificationService svc, PersonaColour col)
        {
            m_svc = svc;
            m_pickerColour = col;

            // Events
            //
            m_svc.ColourPickerChanged += new EventHandler<PersonaColourEventArgs>(NotificationService_OnColourPickerChanged);
        }

        ///////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The current colour of the colour picker.
        /// </summary>
        public virtual PersonaColour PickerColour
        {
            get
            {
                return m_pickerColour;
            }
            set
            {
                // object.Equals handles null on either side; the two events fire only on a real
                // change.
                if (!object.Equals(m_pickerColour, value))
                {
                    m_pickerColour = value;
                    // Fire notification that the picker colour has been set.
                    OnPickerColourChanged();
                    // Notify external ui 
                    OnPropertyChanged("PickerColour");
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////
        /// EVENTS
        ///////////////////////////////////////////////////////////////////////


        /// <summary>
        /// Sets the picker colour for the picker.
        /// </summary>
        private void OnPickerColourChanged()
        {
            // This instance is passed as the sender so its own handler can recognise and ignore
            // the echo.
            m_svc.Raise_ColourPickerChanged(this, new PersonaColourEventArgs(m_pickerColour));
        }

        private void NotificationService_OnColourPickerChanged(object sender, PersonaColourEventArgs e)
        {
            // Update the picker colour if we did NOT send the event.
            if (sender != this)
            {
                // Stores a copy so later changes to the shared event colour do not alter this
                // picker.
                m_pickerColour = e.Colour.Clone();
                // Notify external ui 
                OnPropertyChanged("PickerColour");
            }
        }



        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        ///////////////////////////////////////////////////////////////////////
        /// FIELDS
        ///////////////////////////////////////////////////////////////////////

        private Services.INotificationService m_svc;
        private PersonaColour m_pickerColour;
    }
}
