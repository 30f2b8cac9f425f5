using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class of the commands that act on the selected nodes of the current document; they
    /// are available while there is a document to act on.
    /// </summary>
    public abstract class NodeSelectionCommand : SelectionCommand
    {
        protected NodeSelectionCommand()
        {
        }

        public override bool CanExecute(object parameter)
        {
            bool result = GetCurrentDocument() != null;
            GC.KeepAlive(this);
            return result;
        }
    }
}
