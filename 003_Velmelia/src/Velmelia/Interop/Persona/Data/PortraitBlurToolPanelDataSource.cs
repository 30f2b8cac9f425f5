namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the portrait blur effect.
    /// </summary>
    public class PortraitBlurToolPanelDataSource : EffectToolPanelDataSource
    {
    }
}
