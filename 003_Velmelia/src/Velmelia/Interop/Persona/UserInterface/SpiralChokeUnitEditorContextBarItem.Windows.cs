using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral choke parameter.
    /// </summary>
    internal class SpiralChokeUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// Each editor keeps its own field, so choke keeps its value separate from bias or turns.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
