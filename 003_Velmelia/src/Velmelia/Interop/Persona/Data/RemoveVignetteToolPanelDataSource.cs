/*
 * Holds the remove-vignette tool's intensity and passes the live flag to the base. A changed value
 * triggers OnIntensityChanged and then the Intensity notification, in that order.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class RemoveVignetteToolPanelDataSource : EffectToolPanelDataSource
{
    public RemoveVignetteToolPanelDataSource(bool live) : base(live) { }

    private double m_intensity;
    public virtual double Intensity
    {
        get
        {
            return this.m_intensity;
        }
        set
        {
            // An equal value returns without calling either hook; for example, setting 0.5 while
            // already 0.5 does nothing.
            if (!this.m_intensity.Equals(value)) 
            { 
                this.m_intensity = value;
                OnIntensityChanged();
                OnPropertyChanged(nameof(this.Intensity));
            }
        }
    }
}
