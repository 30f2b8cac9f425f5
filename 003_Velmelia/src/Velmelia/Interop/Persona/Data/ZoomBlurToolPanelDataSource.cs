

/*
 * Holds the radius of a zoom blur effect. Its setter stores a new value, calls OnRadiusChanged,
 * then raises a Radius notification.
 */
namespace Velmelia.Interop.Persona.Data
{
  //***************************************************************************
  public partial class ZoomBlurToolPanelDataSource: EffectToolPanelDataSource
  {
    public ZoomBlurToolPanelDataSource(bool live) : base(live) { }

    #region member variables
    private double m_radius;
    #endregion

    #region properties
    //***************************************************************************
    public virtual double Radius
    {
      get { return m_radius; }
      // An unchanged radius skips both calls.
      set { if (m_radius != value) { m_radius = value; OnRadiusChanged(); OnPropertyChanged("Radius"); }}
    }
    #endregion
  }
}
