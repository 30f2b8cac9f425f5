// Stands in for the native engine: the half of the settings that reaches the engine: the
// scripting settings hand their default permissions and script roots to the engine's script
// controller, and the performance settings list the renderers that the engine can draw with
// (the graphics adapters, then the one without hardware). The engine is not here: there is no
// script controller to hand anything to and no renderer to list, so the list stays empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Settings
{
    public partial class ScriptingSettings
    {
        private void ApplyToController()
        {
        }

        private void ApplyRootsToController()
        {
        }
    }

    public partial class PerformanceSettings
    {
        /// <summary>
        /// The renderers' names; the engine fills the list the first time it is asked for.
        /// </summary>
        private List<string> Renderers
        {
            get
            {
                if (m_renderers == null)
                {
                    m_renderers = new List<string>();
                }
                return m_renderers;
            }
        }
    }
}
