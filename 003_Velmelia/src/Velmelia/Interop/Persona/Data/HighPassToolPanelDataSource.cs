namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the high pass effect.
    /// </summary>
    public class HighPassToolPanelDataSource : EffectToolPanelDataSource
    {
        public HighPassToolPanelDataSource(bool live) : base(live) { }
    }
}
