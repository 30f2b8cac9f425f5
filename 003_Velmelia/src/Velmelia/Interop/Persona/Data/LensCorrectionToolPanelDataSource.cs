namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the lens correction effect.
    /// </summary>
    public class LensCorrectionToolPanelDataSource : EffectToolPanelDataSource
    {
        public LensCorrectionToolPanelDataSource(bool live) : base(live) { }
    }
}
