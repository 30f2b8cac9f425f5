namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Settings;
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Checkable command for the picture frame option that clears the fill when the frame is populated
    /// </summary>
    public class PictureFrameClearFillOnPopulateCommand : BasePictureFrameCommand
    {
        /// <summary>
        /// Checkable because this option is an on/off toggle rather than a one-shot action.
        /// </summary>
        public override bool IsCheckable { get { return true; } }


        public override string IconName
        {
            // Icon resource key. It must match an existing icon name.
            get { return "pictureframeclearfillonpopulate"; }
        }
    }
}
