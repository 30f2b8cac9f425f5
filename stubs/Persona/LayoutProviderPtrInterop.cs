// Stands in for the native engine: the layout provider references that the interop layer reaches
// through LayoutProviderPtrInterop. The engine is not here: nothing is counted, and a layout
// source is read as a provider at the same address.
internal static unsafe class LayoutProviderPtrInterop
{
    internal static void AddRef(void* countable)
    {
    }

    internal static void Release(void* countable)
    {
    }

    internal static global::Affinity.LayoutProvider* ReinterpretLayoutProvider(void* source)
    {
        return (global::Affinity.LayoutProvider*)source;
    }
}
