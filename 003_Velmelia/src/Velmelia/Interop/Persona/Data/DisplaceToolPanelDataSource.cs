namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the displace effect.
    /// </summary>
    public class DisplaceToolPanelDataSource : EffectToolPanelDataSource
    {
        public DisplaceToolPanelDataSource(bool live) : base(live) { }
    }
}
