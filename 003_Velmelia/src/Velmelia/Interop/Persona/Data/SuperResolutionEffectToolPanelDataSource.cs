/*
 * Stores an Intensity value for an effect tool panel and raises change notifications only when it
 * actually changes.
 */
using System;
using System.Security;

namespace Velmelia.Interop.Persona.Data
{
    public partial class SuperResolutionEffectToolPanelDataSource : EffectToolPanelDataSource
    {
        private double m_intensity;

        public virtual double Intensity
        {
            get
            {
                return m_intensity;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so setting NaN twice raises nothing,
                // unlike ==.
                if (!m_intensity.Equals(value))
                {
                    m_intensity = value;
                    // The hook runs after the new value is stored and before the generic property
                    // notification.
                    OnIntensityChanged();
                    OnPropertyChanged("Intensity");
                }
            }
        }
    }
}
