using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona
{
    namespace Commands
    {
        /// <summary>
        /// Command for toggling the EMA mode of the brush stabiliser.
        /// </summary>
        internal class StabiliserModeEMACommand : StabiliserModeCommand
        {
            /// <summary>
            /// All behaviour comes from StabiliserModeCommand; this class only fixes the mode it
            /// passes to the base as EMA.
            /// </summary>
            public StabiliserModeEMACommand() : base(StabiliserModeCommand.Mode.EMA)
            {
            }
        }
    }
}
