using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Unit editor for the spiral segment angle parameter.
    /// </summary>
    internal class SpiralSegmentAngleUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        /// <summary>
        /// The segment angle value is private here; sibling editors hold their own separate copies.
        /// </summary>
        private UnitValue m_lastValue;
    }
}
