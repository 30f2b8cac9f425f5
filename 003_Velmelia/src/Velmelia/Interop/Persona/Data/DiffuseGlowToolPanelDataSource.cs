/*
 * Stores four double settings for an effect tool panel, each behind a virtual property. Every
 * setter does work only when the value really changes: it writes the field, calls that property's
 * changed hook, then raises a property-change notification under the property's name. The panel
 * also reports its live preserve-alpha option as hidden.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class DiffuseGlowToolPanelDataSource : EffectToolPanelDataSource
{
    public DiffuseGlowToolPanelDataSource(bool live) : base(live) { }

    private double m_radius;
    private double m_intensity;
    private double m_threshold;
    private double m_opacity;

    public virtual double Radius
    {
        get
        {
            return m_radius;
        }

        set
        {
            // Equals treats NaN as equal to NaN, so assigning NaN again does nothing; 0.0 and -0.0
            // also count as equal.
            if (!m_radius.Equals(value))
            {
                // The field is written before the hook and the notification, so both read the new
                // value.
                m_radius = value;
                OnRadiusChanged();
                OnPropertyChanged("Radius");
            }
        }
    }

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

    public virtual double Threshold
    {
        get
        {
            return m_threshold;
        }

        set
        {
            if (!m_threshold.Equals(value))
            {
                m_threshold = value;
                OnThresholdChanged();
                OnPropertyChanged("Threshold");
            }
        }
    }

    public virtual double Opacity
    {
        get
        {
            return m_opacity;
        }

        set
        {
            if (!m_opacity.Equals(value))
            {
                m_opacity = value;
                OnOpacityChanged();
                OnPropertyChanged("Opacity");
            }
        }
    }

    public override bool LivePreserveAlphaIsVisible
    {
        get
        {
            // This is false whatever live flag the constructor got.
            return false;
        }
    }
}
