using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Command for outline view mode</summary>
    public class OutlineViewModeCommand : RenderPreviewModeCommand
    {
        /// <summary>
        /// creates a new instance of the OutlineViewModeCommand class.
        /// </summary>
        public OutlineViewModeCommand()
            : base(RenderPreviewMode.Outline)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            // This icon name is looked up by the menu and toolbar; it must match an entry in the
            // icon resources.
            get
            {
                // The string is compared as it stands, spaces included, so it must not be
                // reformatted.
                return "wireframe view mode";
            }
        }
    }
}
