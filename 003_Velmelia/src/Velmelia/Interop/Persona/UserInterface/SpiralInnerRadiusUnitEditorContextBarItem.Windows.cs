using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral inner radius parameter.
    /// </summary>
    internal class SpiralInnerRadiusUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// The inner radius value belongs to this editor alone, apart from the other spiral
        /// settings.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
