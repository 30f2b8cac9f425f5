namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the affine transform effect.
    /// </summary>
    public class AffineToolPanelDataSource : EffectToolPanelDataSource
    {
        public AffineToolPanelDataSource(bool live) : base(live) { }
    }
}
