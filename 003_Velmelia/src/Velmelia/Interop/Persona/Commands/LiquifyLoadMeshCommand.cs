/*
 * Declares a view command whose only change is the icon name "loadmesh".
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class LiquifyLoadMeshCommand : ViewCommand
    {
        public override string IconName
        {
            get
            {
                return "loadmesh";
            }
        }
    }
}
