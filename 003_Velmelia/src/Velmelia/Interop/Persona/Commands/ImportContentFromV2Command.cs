namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Imports the content of the earlier version; the engine carries it out. Needs no open
    /// document.
    /// </summary>
    public class ImportContentFromV2Command : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
