namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the emboss effect.
    /// </summary>
    public class EmbossToolPanelDataSource : EffectToolPanelDataSource
    {
        public EmbossToolPanelDataSource(bool live) : base(live) { }
    }
}
