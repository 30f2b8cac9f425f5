using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral bias parameter.
    /// </summary>
    internal class SpiralBiasUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// Private to this editor, so the bias value is never shared with the other spiral
        /// settings.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
