/*
 * Stores one intensity setting for an effect tool panel; on a real change the setter writes the
 * field, calls the intensity hook, then raises an "Intensity" notification.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class DiffuseToolPanelDataSource : EffectToolPanelDataSource
{
    public DiffuseToolPanelDataSource(bool live) : base(live) { }

    private double m_intensity;

    public virtual double Intensity
    {
        get
        {
            return m_intensity;
        }

        set
        {
            if (!m_intensity.Equals(value))
            {
                m_intensity = value;
                OnIntensityChanged();
                OnPropertyChanged("Intensity");
            }
        }
    }
}
