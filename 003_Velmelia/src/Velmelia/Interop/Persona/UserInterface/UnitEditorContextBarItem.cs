using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that edits a value with a unit, within an optional minimum and maximum.
    /// </summary>
    public class UnitEditorContextBarItem : ContextBarItem
    {
        protected UnitValue m_unitValue = null;

        /// <summary>
        /// Null when there is no lower limit.
        /// </summary>
        protected UnitValue m_minimum = null;

        /// <summary>
        /// Null when there is no upper limit.
        /// </summary>
        protected UnitValue m_maximum = null;

        private int m_precision;
        private UnitType? m_outputUnitType;

        public UnitEditorContextBarItem()
        {
        }

        /// <summary>
        /// A plain number (a dragged slider gives one) is in the unit the item holds, which it keeps.
        /// </summary>
        public virtual UnitValue UnitValue
        {
            get { return m_unitValue; }
            set
            {
                if (value != null && value.UnitType == UnitType.Number && m_unitValue != null)
                {
                    value = new UnitValue(value.Value, m_unitValue.UnitType);
                }
                m_unitValue = value;
                OnUnitValueChanged();
                OnPropertyChanged("UnitValue");
            }
        }

        public virtual UnitValue Minimum
        {
            get { return m_minimum; }
            set
            {
                if (m_minimum != value)
                {
                    m_minimum = value;
                    OnPropertyChanged("Minimum");
                }
            }
        }

        public virtual UnitValue Maximum
        {
            get { return m_maximum; }
            set
            {
                if (m_maximum != value)
                {
                    m_maximum = value;
                    OnPropertyChanged("Maximum");
                }
            }
        }

        /// <summary>
        /// The number of decimal places shown.
        /// </summary>
        public virtual int Precision
        {
            get { return m_precision; }
            set
            {
                if (m_precision != value)
                {
                    m_precision = value;
                    OnPropertyChanged("Precision");
                }
            }
        }

        /// <summary>
        /// The unit the value is shown in; null shows it in its own unit.
        /// </summary>
        public virtual UnitType? OutputUnitType
        {
            get { return m_outputUnitType; }
            set
            {
                if (m_outputUnitType != value)
                {
                    m_outputUnitType = value;
                    OnPropertyChanged("OutputUnitType");
                }
            }
        }

        /// <summary>
        /// Sets the unit the value is shown in from the engine's unit type; UT_INVALID shows it in
        /// its own unit.
        /// </summary>
        public void SetOutputUnitType(global::Kernel.UnitValue.UnitType unitType)
        {
            if (unitType == global::Kernel.UnitValue.UnitType.UT_INVALID)
                OutputUnitType = null;
            else
                OutputUnitType = (UnitType)(int)unitType;
        }

        protected virtual void OnUnitValueChanged()
        {
        }
    }
}
