/*
 * Declares two empty view command subclasses that inherit all of their behaviour from ViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands;

public class ShowAllTextCommand : ViewCommand
{
}

public class HideAllTextCommand : ViewCommand
{
}
