// Stands in for the native engine: the half of the settings that reaches the engine: the
// scripting settings hand their default permissions and script roots to the engine's script
// controller and ask it whether scripting and code generation from strings are allowed (it
// keeps what it is given) and which of them the administrator lets the user change (no
// administrator locks any here), and the performance settings list the renderers that the
// engine can draw with (the graphics adapters, then the one without hardware). The engine is
// not here: there is no script controller to hand anything to and no renderer to list, so the
// list stays empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Settings
{
    public partial class ScriptingSettings
    {
        private bool m_engineScriptingEnabled;
        private bool m_engineAllowCodeGenerationFromStrings;

        private partial bool SPScriptingSettings_get_ScriptingEnabled()
        {
            return m_engineScriptingEnabled;
        }

        private partial void SPScriptingSettings_set_ScriptingEnabled(bool value)
        {
            m_engineScriptingEnabled = value;
        }

        private partial bool SPScriptingSettings_get_CanEditScriptingEnabled()
        {
            return true;
        }

        private partial bool SPScriptingSettings_get_CanEditDefaultPermissions()
        {
            return true;
        }

        private partial bool SPScriptingSettings_get_AllowCodeGenerationFromStrings()
        {
            return m_engineAllowCodeGenerationFromStrings;
        }

        private partial void SPScriptingSettings_set_AllowCodeGenerationFromStrings(bool value)
        {
            m_engineAllowCodeGenerationFromStrings = value;
        }

        private partial bool SPScriptingSettings_get_CanEditAllowCodeGenerationFromStrings()
        {
            return true;
        }

        private partial bool SPScriptingSettings_get_CanEditRoots()
        {
            return true;
        }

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
