// Stands in for the native engine: the cross references preferences read the texts put above and
// below a reference for the chosen language from the engine's document defaults, hand edited texts
// back, save them as the defaults, revert to the saved defaults, reset them to the factory texts
// and have the engine update every cross reference of the document. The engine is not here: there
// is no document and no saved default, so the texts keep what they hold and nothing can be updated,
// saved or reverted.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CrossReferencesPreferencesDataSource
    {
        private void Update()
        {
        }

        private void OnAboveTextChanged()
        {
        }

        private void OnBelowTextChanged()
        {
        }

        private void OnUpdateAll(object parameter)
        {
        }

        private bool CanUpdateAll(object parameter)
        {
            return false;
        }

        private void OnSaveAsDefault(object parameter)
        {
        }

        private bool CanSaveAsDefault(object parameter)
        {
            return false;
        }

        private void OnRevertToDefault(object parameter)
        {
        }

        private bool CanRevertToDefault(object parameter)
        {
            return false;
        }

        private void OnFactoryReset(object parameter)
        {
        }
    }
}
