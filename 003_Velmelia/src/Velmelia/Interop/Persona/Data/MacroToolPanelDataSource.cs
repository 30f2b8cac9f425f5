namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the macro effect.
    /// </summary>
    public class MacroToolPanelDataSource : EffectToolPanelDataSource
    {
    }
}
