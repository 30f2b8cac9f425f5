// Stands in for the native engine: the auto-correct preferences read the engine's auto-correct
// rules and its text replacement list, and hand each replacement set or deleted on the page back
// to the engine, which applies them as text is typed and keeps them. The engine is not here: it
// gives no rules and no saved replacements, so the page starts with empty lists and the
// replacements live in the data source only.

namespace Velmelia.Interop.Persona.Data
{
    public partial class AutoCorrectPreferencesDataSource
    {
        private void Update()
        {
        }

        private void OnReplacementSet(string original, string replacement)
        {
        }

        private void OnReplacementDeleted(string original)
        {
        }
    }
}
