/*
 * Context toolbar editor for an artboard's height, with a lower bound of zero and no maximum. It
 * refreshes from the tool when built and on every update.
 */
using System.Windows;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Artboard height unit value editor context toolbar item
    /// </summary>
    internal partial class ArtboardHeightEditor : UnitEditorContextBarItem
    {
        public ArtboardHeightEditor() : base()
        {
            m_minimum = new Velmelia.Interop.Persona.Units.UnitValue(0, Kernel.UnitValue.UnitType.UT_INVALID);
            m_maximum = null;
            UpdateFromTool();
        }

        public override void Update(bool preview)
        {
            // The base update finishes before the refresh, for preview and final updates alike.
            base.Update(preview);

            UpdateFromTool();
        }
    }
}
