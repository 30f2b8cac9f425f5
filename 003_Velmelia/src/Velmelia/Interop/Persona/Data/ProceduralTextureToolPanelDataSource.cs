namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the procedural texture effect.
    /// </summary>
    public class ProceduralTextureToolPanelDataSource : EffectToolPanelDataSource
    {
        public ProceduralTextureToolPanelDataSource(bool live) : base(live) { }
    }
}
