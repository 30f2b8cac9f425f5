using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Makes a new document from the preset used last; the engine carries it out. It needs no open
    /// document.
    /// </summary>
    public class NewDocumentFromLastPresetCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
