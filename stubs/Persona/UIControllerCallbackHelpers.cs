// Stands in for the native engine: the release and deletion of the native helper through which a
// UI controller calls back into the interop layer. The engine is not here: the helper counts no
// reference, and deleting it frees the memory it was given in (as Module1.@new takes it).
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal static unsafe class UIControllerCallbackHelperUtils
    {
        internal static void Release(UIControllerCallbackHelper* helper)
        {
        }
    }

    internal static unsafe class UIControllerCallbackHelperPtrHelpers
    {
        internal static void delete(UIControllerCallbackHelper* helper, ulong size)
        {
            NativeMemory.Free(helper);
        }
    }
}
