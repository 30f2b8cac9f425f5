// Stands in for the native engine: the sub-brushes that the engine holds for the parent brush of
// a brush collection (their count, and a data source for the one at an index). The engine is not
// here: a parent holds no sub-brush, so the collection is empty.

namespace Velmelia.Interop.Persona.Data
{
    public partial class BrushCollection
    {
        protected override IRasterBrushDataSource CreateItem(int index)
        {
            return null;
        }

        protected override int GetCount()
        {
            return 0;
        }
    }
}
