// Stands in for the native engine: a category of the images of a brand kit as the engine lists it.
// The engine is not here: it lists no category, so none is made.

namespace Velmelia.Interop.Persona.Data
{
    public class BrandKitImageCategory
    {
        /// <summary>
        /// The place of the category in the kit's list of categories; -1 for none.
        /// </summary>
        public int Index { get; }
    }
}
