namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the colourise effect.
    /// </summary>
    public class ColouriseToolPanelDataSource : EffectToolPanelDataSource
    {
    }
}
