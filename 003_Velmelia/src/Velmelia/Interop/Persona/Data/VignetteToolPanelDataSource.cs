namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the vignette effect.
    /// </summary>
    public class VignetteToolPanelDataSource : EffectToolPanelDataSource
    {
        public VignetteToolPanelDataSource(bool live) : base(live) { }
    }
}
