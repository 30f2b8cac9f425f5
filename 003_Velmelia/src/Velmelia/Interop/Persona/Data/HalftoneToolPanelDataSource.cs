namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the halftone effect.
    /// </summary>
    public class HalftoneToolPanelDataSource : EffectToolPanelDataSource
    {
        public HalftoneToolPanelDataSource(bool live) : base(live) { }
    }
}
