using System;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona
{
    namespace Commands
    {
        /// <summary>
        /// Command for toggling the string mode of the brush stabiliser.
        /// </summary>
        internal class StabiliserModeRopeCommand : StabiliserModeCommand
        {
            /// <summary>
            /// The class name says Rope but the mode passed to the base is String, so this command
            /// toggles the string mode.
            /// </summary>
            public StabiliserModeRopeCommand() : base(StabiliserModeCommand.Mode.String)
            {
            }
        }
    }
}
