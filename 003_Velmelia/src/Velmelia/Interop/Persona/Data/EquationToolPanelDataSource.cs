namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the equations effect.
    /// </summary>
    public class EquationToolPanelDataSource : EffectToolPanelDataSource
    {
        public EquationToolPanelDataSource(bool live) : base(live) { }
    }
}
