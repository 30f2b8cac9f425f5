using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Command for Split view mode</summary>
    public class SplitViewModeCommand : ViewModeCommand
    {
        /// <summary>
        /// creates a new instance of the SplitViewModeCommand class.
        /// </summary>
        public SplitViewModeCommand()
            : base(ViewMode.Split)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            // The icon key must match a resource name exactly.
            get
            {
                // The name follows the same prefix as splitnone and splitmirror.
                return "splitsplit";
            }
        }
    }
}
