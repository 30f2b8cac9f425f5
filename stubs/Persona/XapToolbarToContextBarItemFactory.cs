// Stands in for the native engine: the factory reads the engine's toolbar item to tell whether it
// is the picture frame's image relocation behaviour and, if so, makes the managed item for it. The
// engine is not here, so no toolbar item is known to be that one and no item is made.
namespace Velmelia.Interop.Persona.UserInterface
{
    internal static class XapToolbarToContextBarItemFactory
    {
        internal static ContextBarItem CreateImageFrameRelocationBehaviorItem(Affinity.ContextToolbarItem toolbarItem)
        {
            return null;
        }
    }
}
