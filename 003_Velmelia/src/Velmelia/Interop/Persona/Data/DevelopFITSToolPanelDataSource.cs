namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the FITS develop effect.
    /// </summary>
    public class DevelopFITSToolPanelDataSource : EffectToolPanelDataSource
    {
    }
}
