/*
 * Holds the tolerance and model settings of the select sampled colour tool, each setter storing
 * the new value first and only then calling its own change hook and OnPropertyChanged, so both see
 * the updated field.
 */
using System.Diagnostics.CodeAnalysis;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A data source for configuring the select sampled colour tool
    /// </summary>
    public partial class SelectSampledColourToolPanelDataSource : ToolPanelDataSource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectSampledColourToolPanelDataSource()
        {
            m_model = 0;

            // Tolerance starts at zero in percentage units and model at 0, so a fresh panel begins
            // with zero tolerance.
            m_tolerance = new UnitValue(0, UnitType.Percentage);
        }

        /// <summary>
        /// Gets/sets tolerance
        /// </summary>
        public virtual UnitValue Tolerance
        {
            get
            {
                return m_tolerance;
            }

            set
            {
                // The static object.Equals counts two nulls as equal and otherwise defers to the
                // new value's Equals, so assigning an equal UnitValue raises no notification.
                if (!Equals(value, m_tolerance))
                {
                    m_tolerance = value;

                    OnToleranceChanged();
                    OnPropertyChanged("Tolerance");
                }
            }
        }
        private UnitValue m_tolerance;

        /// <summary>
        /// Gets/sets model
        /// </summary>
        public virtual int Model
        {
            get
            {
                return m_model;
            }

            set
            {
                if (value != m_model)
                {
                    m_model = value;

                    OnModelChanged();
                    OnPropertyChanged("Model");
                }
            }
        }
        private int m_model;
    }
}
