namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the unsharp mask effect.
    /// </summary>
    public class UnsharpMaskToolPanelDataSource : EffectToolPanelDataSource
    {
        public UnsharpMaskToolPanelDataSource(bool live) : base(live) { }
    }
}
