// Stands in for the native engine: the resolution of a property address to the property it names.
// The engine is not here, so an address names no property.
internal static unsafe class NativeHelpers
{
    internal static global::Kernel.PropertyLeaf* ResolvePropertyLeaf(void* address)
    {
        return null;
    }

    internal static global::AssetsProperty* ResolveAssetsProperty(void* address)
    {
        return null;
    }
}
