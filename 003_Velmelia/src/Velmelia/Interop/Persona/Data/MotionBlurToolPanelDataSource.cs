namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the motion blur effect.
    /// </summary>
    public class MotionBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        public MotionBlurToolPanelDataSource(bool live) : base(live) { }
    }
}
