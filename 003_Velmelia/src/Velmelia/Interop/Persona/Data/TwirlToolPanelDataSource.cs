

/*
 * Holds the angle and radius of a twirl effect for a tool panel. Each setter acts only when it
 * receives a different value: it stores the value, runs that property's hook, then raises a named
 * change notification.
 */
namespace Velmelia.Interop.Persona.Data
{
  //***************************************************************************
  public partial class TwirlToolPanelDataSource: EffectToolPanelDataSource
  {
    public TwirlToolPanelDataSource(bool live) : base(live) { }

    #region member variables
    private double m_angle;
    private double m_radius;
    #endregion

    #region properties
    //***************************************************************************
    public virtual double Angle
    {
      get { return m_angle; }
      // An equal value returns early, so neither OnAngleChanged nor the Angle notification fires;
      // the hook always runs before OnPropertyChanged.
      set { if (m_angle != value) { m_angle = value; OnAngleChanged(); OnPropertyChanged("Angle"); }}
    }
    //***************************************************************************
    public virtual double Radius
    {
      get { return m_radius; }
      set { if (m_radius != value) { m_radius = value; OnRadiusChanged(); OnPropertyChanged("Radius"); }}
    }
    #endregion
  }
}
