using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command for creating new vector layers
    /// </summary>
    public class NewVectorLayerCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NewVectorLayerCommand()
        {

        }
    }
}
