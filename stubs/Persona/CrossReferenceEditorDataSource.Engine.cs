// Stands in for the native engine: the cross reference editor reads the targets of a cross
// reference from the engine, sorted by the chosen column, and a double click on a target has the
// engine insert a reference to it, after which the editor closes. The engine is not here: there
// is no target, so the list stays as it is and nothing is inserted.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class CrossReferenceEditorDataSource
    {
        public void Sort(int field)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoubleClick()
        {
            return false;
        }
    }
}
