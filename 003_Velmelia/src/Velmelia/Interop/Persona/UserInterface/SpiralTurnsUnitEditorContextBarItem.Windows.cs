using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral turns parameter.
    /// </summary>
    internal class SpiralTurnsUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// The turns value is private to this editor, not shared through the base class.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
