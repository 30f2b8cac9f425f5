// Stands in for the native engine: the cross references page reads the document's cross
// reference table from the engine, sorted by the chosen field, and a double click on a row has
// the engine go to that reference or its target. The engine is not here: the document has no
// cross reference, so the table stays as it is and a double click goes nowhere.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CrossReferencePageDataSource
    {
        private void PopulateTable()
        {
        }

        public void DoubleClick(string column, int index)
        {
        }
    }
}
