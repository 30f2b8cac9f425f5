/*
 * Sets up the measure tool's context bar: its item set names the measure tool as its preferred
 * tool, and its drawing-scale combo box accepts typed text and is at least 150 wide.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    public class MeasureToolContextBarItems : ContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.Measure;
        }
    }

    public class MeasureToolDrawingScaleComboBoxContextBarItem : ComboBoxContextBarItem
    {
        public MeasureToolDrawingScaleComboBoxContextBarItem()
        {
            AllowTextInput = true;
            MinWidth = 150.0f;
        }
    }
}
