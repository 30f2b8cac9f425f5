/*
 * Holds the radial blur tool's angle. Setting a new value runs OnAngleChanged before raising the
 * Angle property change, and a repeated value triggers neither.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class RadialBlurToolPanelDataSource : EffectToolPanelDataSource
{
    public RadialBlurToolPanelDataSource(bool live) : base(live) { }

    private double m_angle;
    public virtual double Angle
    {
        get
        {
            return this.m_angle;
        }
        set
        {
            // double.Equals treats NaN as equal to NaN, so assigning NaN twice fires nothing the
            // second time, unlike a != comparison.
            if (!this.m_angle.Equals(value)) 
            { 
                this.m_angle = value;
                OnAngleChanged();
                OnPropertyChanged(nameof(this.Angle));
            }
        }
    }
}
