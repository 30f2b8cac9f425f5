using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// An object which exposes ribbon/context bar item descriptions for the crescent shape tool
    /// </summary>
    public class CrescentShapeToolContextBarItems : ShapeToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this context bar
        /// </summary>
        /// <returns>The preferred tool type</returns>
        public override ToolType GetPreferredToolType()
        {
            // Ties this bar to the crescent shape tool; returning any other value would bind it to
            // the wrong tool.
            return ToolType.ShapeCrescent;
        }
    }
}
