// Stands in for the native engine's handling of a reflected layout and of a reflected function:
// the engine extends the layout that a data source tweaks and runs the action that a reflected
// function names. The stand-in engine lays out and runs nothing.
namespace Velmelia.Interop.Persona.Data
{
    internal static unsafe class LayoutExtender
    {
        internal static void ExtendLayout(Kernel.NativeLayout2* layout)
        {
        }
    }

    internal static unsafe class ReflectedFunctionSinkDispatcher
    {
        internal static void DispatchFunction(Kernel.NativeAction* action)
        {
        }
    }
}
