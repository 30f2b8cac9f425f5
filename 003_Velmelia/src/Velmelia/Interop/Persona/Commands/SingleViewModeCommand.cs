using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Command for Single view mode</summary>
    public class SingleViewModeCommand : ViewModeCommand
    {
        /// <summary>
        /// creates a new instance of the SingleViewModeCommand class.
        /// </summary>
        public SingleViewModeCommand()
            : base(ViewMode.Single)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            // This icon key is shared with the layout resources and must match a resource exactly.
            get
            {
                // The split icons use a common prefix: splitnone, splitsplit and splitmirror.
                return "splitnone";
            }
        }
    }
}
