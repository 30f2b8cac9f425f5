namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the frequency separation effect.
    /// </summary>
    public class FrequencySeparationToolPanelDataSource : EffectToolPanelDataSource
    {
        public FrequencySeparationToolPanelDataSource(bool live) : base(live) { }
    }
}
