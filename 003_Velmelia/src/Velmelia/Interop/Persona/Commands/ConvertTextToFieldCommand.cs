/*
 * Command whose execution asks the user interface service to convert text into a field.
 */
namespace Velmelia.Interop.Persona.Commands;

using Velmelia.Interop.Persona.Services;

public class ConvertTextToFieldCommand : ViewCommand
{
    public override void Execute(object parameter)
    {
        GetService<IUserInterfaceService>().ConvertTextToField();
        // Keeps this command reachable until the service call has returned.
        System.GC.KeepAlive(this);
    }
}
