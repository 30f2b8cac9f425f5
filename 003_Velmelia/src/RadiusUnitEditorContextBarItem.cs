using System.Windows;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Editable slider for one corner's radius, bound to the corner set at construction.
    /// </summary>
    public partial class RadiusUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
    {
        private CornerPosition m_cornerPosition;

        public RadiusUnitEditorContextBarItem(CornerPosition cornerPosition)
        {
            m_cornerPosition = cornerPosition;
            Update(cornerPosition);
        }

        public override void Update(bool preview)
        {
            base.Update(preview);

            // Corner specific values refresh only for final updates and are skipped during live
            // previews.
            if (!preview)
            {
                Update(m_cornerPosition);
            }
        }
    }
}
