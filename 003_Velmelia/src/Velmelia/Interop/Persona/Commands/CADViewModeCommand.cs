using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>Command for CAD view mode</summary>
    public class CADViewModeCommand : RenderPreviewModeCommand
    {
        /// <summary>
        /// creates a new instance of the CADViewModeCommand class.
        /// </summary>
        public CADViewModeCommand()
            : base(RenderPreviewMode.CAD)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            // The icon key must exactly match a resource name, and case matters.
            get
            {
                // The key differs from the class name, so renaming the class does not change the
                // icon.
                return "ViewModeCAD";
            }
        }
    }
}
