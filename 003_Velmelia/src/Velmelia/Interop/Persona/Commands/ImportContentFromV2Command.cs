namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Imports the content (brushes, styles, assets) of the earlier version's install; the engine
    /// carries it out. Needs no open document.
    /// </summary>
    public class ImportContentFromV2Command : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
