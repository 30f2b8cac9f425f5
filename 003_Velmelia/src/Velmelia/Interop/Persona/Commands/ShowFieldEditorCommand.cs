/*
 * Command whose execution asks the user interface service to show the field editor.
 */
namespace Velmelia.Interop.Persona.Commands;

using Velmelia.Interop.Persona.Services;

public class ShowFieldEditorCommand : ViewCommand
{
    public override void Execute(object parameter)
    {
        GetService<IUserInterfaceService>().ShowFieldEditor();
        // Keeps this command reachable until the service call has returned.
        System.GC.KeepAlive(this);
    }
}
