/*
 * Enabled only while a current document exists, and always repeatable via CanRepeat; execution is
 * left to the base command.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command
    /// </summary>
    public class RotateCanvasClockwiseCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }

        public override bool CanRepeat
        {
            get { return true; }
        }
    }
}
