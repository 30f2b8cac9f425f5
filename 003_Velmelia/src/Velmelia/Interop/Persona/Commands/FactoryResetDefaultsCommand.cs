/*
 * Enabled only while GetCurrentDocument returns a document; everything else comes from the Command
 * base.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class FactoryResetDefaultsCommand : Command
    {
        #region Constructors
        #endregion

        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }
    }
}
