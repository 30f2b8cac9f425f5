/*
 * Checkable view command that adds only an icon name, and that name contains a space.
 */
namespace Velmelia.Interop.Persona.Commands;

public class ReverseTextPathCommand : CheckedViewCommand
{
    public override string IconName => "Reverse Curves";
}
