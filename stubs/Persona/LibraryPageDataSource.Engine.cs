// Stands in for the native engine: the half of the macro library page's data source that
// connects it to the engine's macro library (so that the engine fills the categories and macros
// and tells it of changes), disconnects it, and has the engine move a dropped macro or category.
// The engine is not here: the library is empty, so connecting registers nothing and nothing moves.

namespace Velmelia.Interop.Persona.Data
{
    public partial class LibraryPageDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// Moves the macro into the category (none for null), before or after the target macro
        /// (at the end of the category for null).
        /// </summary>
        public void DropMacro(Macro macro, Category category, Macro target, bool after)
        {
        }

        /// <summary>
        /// Moves the category before or after the target category.
        /// </summary>
        public void DropCategory(Category category, Category target, bool after)
        {
        }
    }
}
