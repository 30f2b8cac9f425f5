using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona
{
    namespace Commands
    {
        /// <summary>
        /// Command for toggling the window mode of the brush stabiliser.
        /// </summary>
        internal class StabiliserModeWindowCommand : StabiliserModeCommand
        {
            /// <summary>
            /// The class name says Window but the mode passed to the base is Average, so this
            /// command selects averaging.
            /// </summary>
            public StabiliserModeWindowCommand() : base(StabiliserModeCommand.Mode.Average)
            {
            }
        }
    }
}
