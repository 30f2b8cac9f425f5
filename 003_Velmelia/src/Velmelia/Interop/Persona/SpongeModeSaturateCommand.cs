using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Command for setting the saturate mode for the sponge tool.
        /// </summary>
        internal class SpongeModeSaturateCommand : Commands.Command
        {
        }
    }
}
