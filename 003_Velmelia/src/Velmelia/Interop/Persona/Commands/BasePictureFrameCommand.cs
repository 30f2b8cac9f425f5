/*
 * Declares an empty abstract base over SelectionCommand that the picture frame commands derive
 * from.
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Settings;
    using Velmelia.Interop.Persona.Services;

    public abstract class BasePictureFrameCommand : SelectionCommand
    {
    }
}
