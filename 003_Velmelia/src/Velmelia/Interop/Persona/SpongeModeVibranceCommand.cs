using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Command for setting the vibrance mode for the sponge tool.
        /// </summary>
        internal class SpongeModeVibranceCommand : Commands.Command
        {
        }
    }
}
