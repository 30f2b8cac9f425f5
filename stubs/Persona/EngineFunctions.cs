// Stands in for the native engine: the free functions that the interop layer reaches through the
// C++/CLI function classes. The engine is not here: destructors and unit handling do nothing,
// delete frees what @new took, and a native string resource reads empty.
using System.Runtime.InteropServices;

internal static unsafe class Velmelia_Functions
{
    internal static void delete(void* pointer, ulong size)
    {
        NativeMemory.Free(pointer);
    }
}

internal static unsafe class SyncStudiosControllerCallbackHelper_Functions
{
    internal static void SyncStudiosControllerCallbackHelper_Destructor(void* helper)
    {
    }
}

internal static unsafe class ReflectedCustomPlaceholderItemInterop
{
    internal static void HandleUserUnits(void* userUnits)
    {
    }
}

internal static unsafe class VelmeliaGUI
{
    internal static string MashStringFromStringResource(void* resource)
    {
        return string.Empty;
    }
}
