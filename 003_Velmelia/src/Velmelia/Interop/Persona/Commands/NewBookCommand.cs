namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Makes a new book; the engine carries it out and tells the books page by its new book
    /// notification. Needs no open document.
    /// </summary>
    public class NewBookCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
