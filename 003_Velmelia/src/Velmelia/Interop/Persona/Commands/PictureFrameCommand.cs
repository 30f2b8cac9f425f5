/*
 * Selection command adding nothing beyond an empty parameterless constructor.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class PictureFrameCommand : SelectionCommand
    {
        public PictureFrameCommand()
        {
        }
    }
}
