/*
 * Defines a view command that adds nothing to ViewCommand beyond a parameterless constructor.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows.Media.Media3D;

namespace Velmelia.Interop.Persona.Commands
{
    public class PlaceModelCommand : ViewCommand
    {
        public PlaceModelCommand()
            : base()
        {
        }
    }
}
