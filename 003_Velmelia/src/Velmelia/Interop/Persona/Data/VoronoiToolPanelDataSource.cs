

/*
 * Holds the cell size and line width of a Voronoi effect for a tool panel. Each setter acts only
 * when it receives a different value: it stores the value, calls that property's own hook, then
 * raises a change notification naming the property.
 */
namespace Velmelia.Interop.Persona.Data
{
  //***************************************************************************
  public partial class VoronoiToolPanelDataSource: EffectToolPanelDataSource
  {
    public VoronoiToolPanelDataSource(bool live) : base(live) { }

    #region member variables
    private double m_cellSize;
    private double m_lineWidth;
    #endregion

    #region properties
    //***************************************************************************
    public virtual double CellSize
    {
      get { return m_cellSize; }
      // Assigning the current value does nothing, so re-binding the same size raises no
      // OnCellSizeChanged or CellSize notification.
      set { if (m_cellSize != value) { m_cellSize = value; OnCellSizeChanged(); OnPropertyChanged("CellSize"); }}
    }
    //***************************************************************************
    public virtual double LineWidth
    {
      get { return m_lineWidth; }
      set { if (m_lineWidth != value) { m_lineWidth = value; OnLineWidthChanged(); OnPropertyChanged("LineWidth"); }}
    }
    #endregion
  }
}
