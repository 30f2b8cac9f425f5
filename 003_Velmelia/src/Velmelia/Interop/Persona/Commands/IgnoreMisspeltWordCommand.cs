
/*
 * Declares a text command type with no members, so all of its behaviour comes from TextCommand.
 */
namespace Velmelia.Interop.Persona.Commands;

public class IgnoreMisspeltWordCommand : TextCommand
{
}
