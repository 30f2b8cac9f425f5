namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Makes a new document from the preset used last; the engine carries it out. Needs no open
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
