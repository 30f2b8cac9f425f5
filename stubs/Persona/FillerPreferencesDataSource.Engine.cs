// Stands in for the native engine: the filler text preferences hand the edited filler text for
// the chosen language to the engine, save it as the default, revert to the saved default and
// reset it to the factory text. The engine is not here: there is no saved default, so nothing can
// be saved or reverted, and the text keeps what it holds.

namespace Velmelia.Interop.Persona.Data
{
    public partial class FillerPreferencesDataSource
    {
        private void OnFillerTextChanged()
        {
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
