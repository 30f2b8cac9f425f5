using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Command for setting the desaturate mode for the sponge tool.
        /// </summary>
        internal class SpongeModeDesaturateCommand : Commands.Command
        {
        }
    }
}
