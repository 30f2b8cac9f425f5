// Stands in for the native engine: the reference counting, image cache and reflected object
// factory that the interop layer reaches through Global. The engine is not here: nothing is
// counted or cached, and no reflected object is created.
internal static unsafe class Global
{
    internal static void AddRef(void* countable)
    {
    }

    internal static void Release(void* countable)
    {
    }

    internal static void ClearCache(void* cache)
    {
    }

    internal static void NativeRef__Copy(void* target, void* source)
    {
    }

    internal static void NativeRef__Release(void* reference)
    {
    }

    internal static global::Kernel.NativeNode3* ReflectedNode__Create(void* descriptor)
    {
        return null;
    }

    internal static global::Affinity.ReflectedSpread* ReflectedSpread__Create(void* reference)
    {
        return null;
    }
}
