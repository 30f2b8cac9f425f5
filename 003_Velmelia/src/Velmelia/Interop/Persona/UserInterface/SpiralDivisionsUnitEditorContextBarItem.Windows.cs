using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral divisions parameter.
    /// </summary>
    internal class SpiralDivisionsUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// The divisions value lives only here; the base slider class cannot reach this private
        /// field.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
