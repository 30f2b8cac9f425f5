namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A unit editor shown with spin buttons rather than a slider.
    /// </summary>
    public class UnitEditorEditableSpinnerContextBarItem : UnitEditorContextBarItem
    {
        public UnitEditorEditableSpinnerContextBarItem() : base()
        {
        }
    }
}
