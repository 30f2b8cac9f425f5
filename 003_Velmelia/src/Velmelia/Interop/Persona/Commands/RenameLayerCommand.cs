/*
 * Declares a view command that inherits all of its behavior from ViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Settings;
    using Velmelia.Interop.Persona.Services;

    public class RenameLayerCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
    }
}
