/*
 * Destructive Gaussian filter command; it passes ToolType.GaussianEffect to AddFilterCommand.
 */
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Commands
{
    public class AddGaussianFilterCommand : AddFilterCommand
    {
        public AddGaussianFilterCommand() : base(ToolType.GaussianEffect) { }
    }
}
