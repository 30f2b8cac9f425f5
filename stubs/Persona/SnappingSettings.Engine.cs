// Stands in for the native engine: the half of the snapping settings that hands them to the
// engine's snapping options for new documents. The engine is not here, so nothing receives them;
// the settings keep their values.

namespace Velmelia.Interop.Persona.Settings
{
    public partial class SnappingSettings
    {
        /// <summary>
        /// The engine takes the snapping settings as its snapping options.
        /// </summary>
        public void Apply()
        {
        }
    }
}
