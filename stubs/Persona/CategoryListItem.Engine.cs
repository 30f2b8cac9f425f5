// Stands in for the native engine: the text style categories that the engine's text style editor
// lists, and the category chosen in the editor handed back to it. The engine is not here: it lists
// no category, so the list keeps what it holds, and the chosen index reaches no editor.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CategoryListItem
    {
        public void UpdateList()
        {
        }

        private void OnCurrentCategoryChanged()
        {
        }
    }
}
