namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the haze removal effect.
    /// </summary>
    public class HazeRemovalToolPanelDataSource : EffectToolPanelDataSource
    {
        public HazeRemovalToolPanelDataSource(bool live) : base(live) { }
    }
}
