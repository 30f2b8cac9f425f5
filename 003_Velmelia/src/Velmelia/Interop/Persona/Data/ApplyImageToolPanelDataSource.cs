namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the apply image effect.
    /// </summary>
    public partial class ApplyImageToolPanelDataSource : EffectToolPanelDataSource
    {
        public ApplyImageToolPanelDataSource(bool live) : base(live) { }
    }
}
