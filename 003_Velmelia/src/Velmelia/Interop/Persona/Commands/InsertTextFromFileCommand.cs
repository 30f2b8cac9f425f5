namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Inserts the text of a file at the text cursor of the current view. The front end chooses the
    /// file and hands it to PerformInsert.
    /// </summary>
    public class InsertTextFromFileCommand : ViewCommand
    {
        /// <summary>
        /// Hands the file to the engine, which reads it and inserts its text in the current view.
        /// </summary>
        protected void PerformInsert(string fileName)
        {
            IDocumentView view = GetCurrentView();
            if (view == null || string.IsNullOrEmpty(fileName))
                return;
            InteropCommandEngine.InsertTextFromFile(view, fileName);
        }
    }
}
