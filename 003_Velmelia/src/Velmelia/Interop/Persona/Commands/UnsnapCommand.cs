/*
 * View command declaring no members; behaviour is entirely inherited.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class UnsnapCommand : ViewCommand
    { 
    }
}
