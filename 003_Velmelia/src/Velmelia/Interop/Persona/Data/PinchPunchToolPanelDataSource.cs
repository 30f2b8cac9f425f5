/*
 * Holds the pinch/punch panel's intensity and radius. Each setter ignores equal values; otherwise
 * it stores the value, calls its change hook and raises PropertyChanged.
 */
namespace Velmelia.Interop.Persona.Data
{
    public partial class PinchPunchToolPanelDataSource : EffectToolPanelDataSource
    {
        public PinchPunchToolPanelDataSource(bool live) : base(live) { }

        private double m_intensity = 0.0;
        private double m_radius = 0.0;

        public virtual double Intensity
        {
            get => this.m_intensity;
            set
            {
                // Double.Equals counts NaN as equal to NaN, so a repeated NaN does not rerun
                // OnIntensityChanged. No range is enforced, so negative or zero values are stored.
                if (!this.m_intensity.Equals(value))
                {
                    this.m_intensity = value;
                    this.OnIntensityChanged();
                    this.OnPropertyChanged("Intensity");
                }
            }
        }

        public virtual double Radius
        {
            get => this.m_radius;
            set
            {
                if (!this.m_radius.Equals(value))
                {
                    this.m_radius = value;
                    this.OnRadiusChanged();
                    this.OnPropertyChanged("Radius");
                }
            }
        }
    }
}
