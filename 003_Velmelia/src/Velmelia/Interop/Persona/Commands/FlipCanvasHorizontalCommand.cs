/*
 * Horizontal canvas flip, available only while there is a current document.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class FlipCanvasHorizontalCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return (GetCurrentDocument() != null);
        }
    }
}
