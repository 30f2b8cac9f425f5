// Stands in for the native engine: the blend page asks the engine for the blend controls of the
// current selection (rebuilt when the selection, the document structure, the visibility of nodes
// or the tool changes), whether the selection can be made into a blend group, and to make it one.
// The engine is not here: nothing is selected, so no blend controls are built and no group can be
// made.

namespace Velmelia.Interop.Persona.Data
{
    public partial class BlendPageDataSource
    {
        private void Rebuild()
        {
        }

        private bool CanCreateBlendGroup(object parameter)
        {
            return false;
        }

        private void CreateBlendGroup(object parameter)
        {
        }
    }
}
