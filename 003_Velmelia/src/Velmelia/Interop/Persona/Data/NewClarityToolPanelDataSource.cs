namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the clarity (second version) effect.
    /// </summary>
    public class NewClarityToolPanelDataSource : EffectToolPanelDataSource
    {
        public NewClarityToolPanelDataSource(bool live) : base(live) { }
    }
}
