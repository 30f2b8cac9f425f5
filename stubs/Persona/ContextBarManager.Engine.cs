// Stands in for the native engine: the engine builds the context toolbar's items for the current
// view, asking the registered containers for the items they make. The engine is not here, so there
// is no toolbar to build again.
namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class ContextBarManager
    {
        public void RefreshItems()
        {
        }
    }
}
