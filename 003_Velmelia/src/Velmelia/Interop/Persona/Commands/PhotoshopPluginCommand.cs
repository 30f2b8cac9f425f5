using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Invokes a Photoshop plug-in for Persona.
    /// </summary>
    public class PhotoshopPluginCommand : ViewCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhotoshopPluginCommand"/> class.
        /// </summary>
        public PhotoshopPluginCommand()
        {
        }
    }
}
