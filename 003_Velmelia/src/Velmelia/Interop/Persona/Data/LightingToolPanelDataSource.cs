namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the lighting effect.
    /// </summary>
    public class LightingToolPanelDataSource : EffectToolPanelDataSource
    {
        public LightingToolPanelDataSource(bool live) : base(live) { }
    }
}
