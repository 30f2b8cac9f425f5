// Stands in for the native engine: the entry points that the interop layer reaches through
// Velmelia.Interop.PersonaModule. The engine is not here: nothing is counted, no object is a
// separator, and a buffer has no size.
namespace Velmelia.Interop
{
    internal static unsafe class PersonaModule
    {
        internal static void Countable_AddRef(void* countable)
        {
        }

        internal static void Countable_DecRef(void* countable)
        {
        }

        internal static void NativeObjectRef_Copy(void* target, void* source)
        {
        }

        internal static void NativeObjectRef_Release(void* target)
        {
        }

        internal static global::Affinity.ReflectedSeparator* ReflectedSeparator_Cast(void* reference)
        {
            return null;
        }

        internal static double BufferBgra8ImageSource_get_Width(void* buffer, int A_1)
        {
            return 0.0;
        }

        internal static double BufferBgra8ImageSource_get_Height(void* buffer, int A_1)
        {
            return 0.0;
        }
    }
}
