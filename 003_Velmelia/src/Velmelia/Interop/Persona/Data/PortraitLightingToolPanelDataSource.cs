namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the portrait lighting effect.
    /// </summary>
    public class PortraitLightingToolPanelDataSource : EffectToolPanelDataSource
    {
        public PortraitLightingToolPanelDataSource(bool live) : base(live) { }
    }
}
