namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the denoise effect.
    /// </summary>
    public class DenoiseToolPanelDataSource : EffectToolPanelDataSource
    {
        public DenoiseToolPanelDataSource(bool live) : base(live) { }
    }
}
