namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the super resolve effect.
    /// </summary>
    public class SuperResolveEffectToolPanelDataSource : EffectToolPanelDataSource
    {
    }
}
