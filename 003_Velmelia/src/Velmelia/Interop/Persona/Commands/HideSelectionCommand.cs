/*
 * Internal checked view command with a fixed icon, executable at all times, whether or not a
 * document is open.
 */
namespace Velmelia.Interop.Persona.Commands
{
    internal class HideSelectionCommand : CheckedViewCommand
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #region UI

        public override string IconName
        {
            get { return "hideselection"; }
        }

        #endregion
    }
}
