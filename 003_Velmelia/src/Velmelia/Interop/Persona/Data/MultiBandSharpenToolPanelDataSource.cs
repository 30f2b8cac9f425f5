namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the multi-band sharpen effect.
    /// </summary>
    public class MultiBandSharpenToolPanelDataSource : EffectToolPanelDataSource
    {
        public MultiBandSharpenToolPanelDataSource(bool live) : base(live) { }
    }
}
