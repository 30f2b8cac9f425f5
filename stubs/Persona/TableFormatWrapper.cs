// Stands in for the native engine: a table format that the engine keeps in the document. The
// stand-in has no format behind it: its name is empty, it draws no preview, and its commands
// cannot run.
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    public class TableFormatWrapper
    {
        private readonly ICommand m_editFormatCommand = new DelegateCommand(parameter => { }, parameter => false);
        private readonly ICommand m_updateFromSelectionCommand = new DelegateCommand(parameter => { }, parameter => false);

        public string Name
        {
            get { return string.Empty; }
        }

        public bool IsDefault
        {
            get { return false; }
        }

        public ICommand EditFormatCommand
        {
            get { return m_editFormatCommand; }
        }

        public ICommand UpdateFromSelectionCommand
        {
            get { return m_updateFromSelectionCommand; }
        }

        public bool CanResetFormat()
        {
            return false;
        }

        public bool CanUpdateFormat()
        {
            return false;
        }

        /// <summary>
        /// The engine renders the format's preview here; the stand-in renders nothing.
        /// </summary>
        public void GenerateImage(bool force)
        {
        }
    }
}
