/*
 * Holds the intensity setting for the ripple tool panel on top of the effect panel base, passing
 * the live flag straight to the base constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A data source for the ripple tool panel
    /// </summary>
    public partial class RippleToolPanelDataSource : EffectToolPanelDataSource
    {
        public RippleToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// Gets/sets intensity
        /// </summary>
        public virtual double Intensity
        {
            get
            {
                return m_intensity;
            }

            set
            {
                // double.Equals treats two NaN values as equal, so assigning NaN again after NaN
                // raises nothing, unlike a == test.
                if (!value.Equals(m_intensity))
                {
                    m_intensity = value;

                    OnIntensityChanged();
                    OnPropertyChanged("Intensity");
                }
            }
        }
        private double m_intensity;
    }
}
