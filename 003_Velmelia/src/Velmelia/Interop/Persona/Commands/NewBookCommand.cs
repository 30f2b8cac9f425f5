namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Makes a new book; the engine carries it out. Needs no open document.
    /// </summary>
    public class NewBookCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
