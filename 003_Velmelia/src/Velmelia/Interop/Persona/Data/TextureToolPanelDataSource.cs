namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the texture effect.
    /// </summary>
    public class TextureToolPanelDataSource : EffectToolPanelDataSource
    {
        public TextureToolPanelDataSource(bool live) : base(live) { }
    }
}
