/*
 * Declares a picture frame command, derived from BasePictureFrameCommand, whose only change is the
 * icon name "pictureframesizetocontent".
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Settings;
    using Velmelia.Interop.Persona.Services;

    public class PictureFrameSizeToContentCommand : BasePictureFrameCommand
    {
        public override string IconName
        {
            get
            {
                return "pictureframesizetocontent";
            }
        }
    }
}
