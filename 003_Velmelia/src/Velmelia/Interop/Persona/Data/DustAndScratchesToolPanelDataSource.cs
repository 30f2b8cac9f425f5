namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the dust and scratches effect.
    /// </summary>
    public class DustAndScratchesToolPanelDataSource : EffectToolPanelDataSource
    {
        public DustAndScratchesToolPanelDataSource(bool live) : base(live) { }
    }
}
