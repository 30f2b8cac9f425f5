/*
 * Binds the render-preview command base to RenderPreviewMode.Filled and supplies its icon name;
 * all other behaviour comes from the base class.
 */
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Settings;
using System.Diagnostics.CodeAnalysis;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>FilledViewModeCommand</summary>
    public class FilledViewModeCommand : RenderPreviewModeCommand
    {
        /// <summary>
        /// creates a new instance of the FilledViewModeCommand class.
        /// </summary>
        public FilledViewModeCommand()
            : base(RenderPreviewMode.Filled)
        { }
        /// <inheritdoc />
        public override string IconName
        {
            get
            {
                // This is the same icon string that the outline and wireframe commands return, so
                // these commands share one icon.
                return "wireframe view mode";
            }
        }
    }
}
