namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the glitch effect.
    /// </summary>
    public class GlitchToolPanelDataSource : EffectToolPanelDataSource
    {
        public GlitchToolPanelDataSource(bool live) : base(live) { }
    }
}
