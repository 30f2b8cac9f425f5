using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box context bar item that allows the user to enter a unit value. This provides additional properties
    /// UnitValue and Maximum that can be used to enforce bounds on the value.
    /// </summary>
    public class UnitComboBoxContextBarItem : ComboBoxContextBarItem
    {
        #region Private members
        /// <summary>
        /// The unit value for the current selection.
        /// </summary>
        protected UnitValue m_unitValue = null;

        /// <summary>
        /// The minimum unit value.
        /// </summary>
        protected UnitValue m_minimum = null;

        /// <summary>
        /// The maximum unit value.
        /// </summary>
        protected UnitValue m_maximum = null;

        #endregion

        #region Properties

        /// <summary>
        /// The unit value for the current selection.
        /// </summary>
        public virtual UnitValue UnitValue
        {
            get
            {
                return m_unitValue;
            }
            set
            {
                // Unlike Maximum and Minimum there is no equality check, so assigning the same
                // value again still runs OnUnitValueChanged and raises a notification.
                m_unitValue = value;
                // The hook runs before the notification, so a derived class can adjust state
                // before bound views re-read UnitValue.
                OnUnitValueChanged();
                OnPropertyChanged("UnitValue");
            }
        }

        /// <summary>
        /// The maximum unit value.
        /// </summary>
        public virtual UnitValue Maximum
        {
            get
            {
                return m_maximum;
            }
            set
            {
                // The comparison uses the != operator, which for a class is reference equality
                // unless UnitValue overloads it; a distinct but equal instance still raises the
                // event.
                if (m_maximum != value)
                {
                    // No check against Minimum or the current UnitValue is made here; keeping
                    // Minimum at or below Maximum is up to the caller.
                    m_maximum = value;
                    OnPropertyChanged("Maximum");
                }
            }
        }

        /// <summary>
        /// The minimum unit value.
        /// </summary>
        public virtual UnitValue Minimum
        {
            get
            {
                return m_minimum;
            }
            set
            {
                // As with Maximum, this setter skips notification only when the same value (by the
                // != operator) is assigned again.
                if (m_minimum != value)
                {
                    // Minimum is not compared with Maximum or UnitValue, so the setter accepts a
                    // bound above the maximum.
                    m_minimum = value;
                    OnPropertyChanged("Minimum");
                }
            }
        }
        #endregion

        #region Virtual members

        /// <summary>
        /// Overwridable member: Called when the member variable m_unitValue changes value.
        /// </summary>
        protected virtual void OnUnitValueChanged()
        {
        }

        #endregion
    }
}
