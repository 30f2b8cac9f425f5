namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the bloom effect.
    /// </summary>
    public class BloomToolPanelDataSource : EffectToolPanelDataSource
    {
        public BloomToolPanelDataSource(bool live) : base(live) { }
    }
}
