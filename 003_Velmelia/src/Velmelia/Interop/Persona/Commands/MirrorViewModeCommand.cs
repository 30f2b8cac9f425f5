using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Command for Mirror view mode</summary>
    public class MirrorViewModeCommand : ViewModeCommand
    {
        /// <summary>
        /// creates a new instance of the MirrorViewModeCommand class.
        /// </summary>
        public MirrorViewModeCommand()
            : base(ViewMode.SplitMirror)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            // The icon key must match a resource name exactly.
            get
            {
                // This command selects SplitMirror, and the icon name follows the split prefix
                // pattern.
                return "splitmirror";
            }
        }
    }
}
