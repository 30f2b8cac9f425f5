using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Command for setting the saturation mode for the sponge tool.
        /// </summary>
        internal class SpongeModeSaturationCommand : Commands.Command
        {
        }
    }
}
