using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Adds a caption to the selected picture; enabled when the engine says that the selection can
    /// take one. The engine carries it out.
    /// </summary>
    public class AddCaptionCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return CaptionControllerDataSource.CanAddCaption();
        }
    }

    /// <summary>
    /// Edits the caption of the selected picture; enabled when the engine says that there is one to
    /// edit. The engine carries it out as it does AddCaptionCommand.
    /// </summary>
    public class EditCaptionCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return CaptionControllerDataSource.CanEditCaption();
        }
    }
}
