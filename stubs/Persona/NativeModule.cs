// Stands in for the native engine: the reference counting and preflight conversions that the
// interop layer reaches through NativeModule. The engine is not here: nothing is counted and a
// conversion of a kernel pointer gives the same address under the interop type.
using System.Runtime.InteropServices;

internal static unsafe class NativeModule
{
    internal static void AddRefObject(void* countable)
    {
    }

    internal static void ReleaseObject(void* countable)
    {
    }

    internal static global::Velmelia.Interop.Persona.PreflightProfile* ToPreflightProfile(void* profile)
    {
        return (global::Velmelia.Interop.Persona.PreflightProfile*)profile;
    }

    internal static global::Velmelia.Interop.Persona.PreflightResult* ToPreflightResult(void* result)
    {
        return (global::Velmelia.Interop.Persona.PreflightResult*)result;
    }

    internal static global::Velmelia.Interop.Persona.PreflightResults* ToPreflightResults(void* results)
    {
        return (global::Velmelia.Interop.Persona.PreflightResults*)results;
    }

    internal static void Delete(void* pointer, ulong size)
    {
        NativeMemory.Free(pointer);
    }
}
