/*
 * Declares a picture frame command that adds no members to BasePictureFrameCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Settings;
    using Velmelia.Interop.Persona.Services;

    public class PictureFrameAnchorToCentreCommand : BasePictureFrameCommand
    {
    }
}
