/*
 * Holds intensity and radius for a sphere effect panel and passes the live flag straight to the
 * base. On a real change, each setter first calls its own change hook, then raises a
 * property-change notification.
 */
namespace Velmelia.Interop.Persona.Data
{
    public partial class SphereToolPanelDataSource : EffectToolPanelDataSource
    {
        public SphereToolPanelDataSource(bool live) : base(live) { }

        private double m_intensity;
        private double m_radius;

        public virtual double Intensity
        {
            get
            {
                return m_intensity;
            }

            set
            {
                // Double != is true for NaN against NaN, so assigning NaN repeatedly fires the
                // hook and notification each time.
                if (m_intensity != value)
                {
                    m_intensity = value;
                    // The hook runs before listeners are notified, and both see the new value.
                    OnIntensityChanged();
                    OnPropertyChanged(nameof(Intensity));
                }
            }
        }

        public virtual double Radius
        {
            get
            {
                return m_radius;
            }

            set
            {
                if (m_radius != value)
                {
                    m_radius = value;
                    OnRadiusChanged();
                    OnPropertyChanged(nameof(Radius));
                }
            }
        }
    }
}
