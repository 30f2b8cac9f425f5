/*
 * Empty view command; all behaviour comes from its base class.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class SnapCommand : ViewCommand
    { 
    }
}
