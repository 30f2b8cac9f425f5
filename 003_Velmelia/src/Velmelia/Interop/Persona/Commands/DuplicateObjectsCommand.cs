namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Opts into repeating, so the duplicate can be run again.
    /// </summary>
    public class DuplicateObjectsCommand : Command
    {
        #region Constructors
        #endregion

        #region Properties

        // Indicates custom behavior for repeating the command
        public override bool CanRepeat { get { return true; } }

        #endregion
    }

    /// <summary>
    /// Repeatable like DuplicateObjectsCommand, under a separate command.
    /// </summary>
    public class DuplicateObjectsIgnorePixelSelectionCommand : Command
    {
        #region Constructors
        #endregion

        #region Properties

        // Indicates custom behavior for repeating the command
        public override bool CanRepeat { get { return true; } }

        #endregion
    }

    /// <summary>
    /// Repeatable, like the other duplicate commands.
    /// </summary>
    public class DuplicateLinkedWithPhotoInterfaceCommand : Command
    {
        #region Constructors
        #endregion

        #region Properties

        // Indicates custom behavior for repeating the command
        public override bool CanRepeat { get { return true; } }

        #endregion
    }
}
