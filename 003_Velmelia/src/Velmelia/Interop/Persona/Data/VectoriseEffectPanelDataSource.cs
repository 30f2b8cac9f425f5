namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the vectorise effect.
    /// </summary>
    public class VectoriseEffectPanelDataSource : EffectToolPanelDataSource
    {
    }
}
