// Stands in for the native engine: the entry points that the interop layer reaches through
// NativeMethods. The engine is not here: each call does nothing and answers the default value,
// and a written log line goes nowhere, except that a log keeps its tracing and timestamp switches and a set of print options its layout
// model. Log is the address of the engine's log handle; here it points at a handle of zero.
using System.Runtime.InteropServices;

internal static unsafe partial class NativeMethods
{
    internal static readonly void* Log = NativeMemory.AllocZeroed(sizeof(long));

    internal static void AddRef(void* countable)
    {
    }

    internal static void Release(void* countable)
    {
    }

    internal static global::Affinity.NativeObject* AsNativeObject(void* source)
    {
        return null;
    }

    internal static void CloseLog(long log)
    {
    }

    internal static void FlushLog(long log)
    {
    }

    internal static void WriteLog(long log, string line)
    {
    }

    // The tracing and timestamp switches each log was given, by the log's handle.
    private static readonly global::System.Collections.Generic.Dictionary<long, bool> s_logTracing = new global::System.Collections.Generic.Dictionary<long, bool>();
    private static readonly global::System.Collections.Generic.Dictionary<long, bool> s_logTimestamps = new global::System.Collections.Generic.Dictionary<long, bool>();

    internal static bool GetLogTracing(long log)
    {
        lock (s_logTracing)
        {
            s_logTracing.TryGetValue(log, out bool tracing);
            return tracing;
        }
    }

    internal static void SetLogTracing(long log, bool tracing)
    {
        lock (s_logTracing)
        {
            s_logTracing[log] = tracing;
        }
    }

    internal static bool GetLogTimestamps(long log)
    {
        lock (s_logTimestamps)
        {
            s_logTimestamps.TryGetValue(log, out bool timestamps);
            return timestamps;
        }
    }

    internal static void SetLogTimestamps(long log, bool timestamps)
    {
        lock (s_logTimestamps)
        {
            s_logTimestamps[log] = timestamps;
        }
    }

    internal static bool ContainsUid(uint uid, void* list)
    {
        return false;
    }

    internal static bool UidListContains(uint uid, void* list)
    {
        return false;
    }

    internal static void NativeValueCopy(void* target, void* source)
    {
    }

    internal static void NativeValueDestroy(void* value)
    {
    }

    internal static void UnsetDoubleValue(void* reflected)
    {
    }

    internal static void UnsetFloatValue(void* reflected)
    {
    }

    internal static void delete(void* pointer, ulong size)
    {
        NativeMemory.Free(pointer);
    }

    // The layout model that each set of print options was given, by the options' address.
    private static readonly global::System.Collections.Generic.Dictionary<nint, global::Renderer.LayoutModelEnum> s_layoutModels = new global::System.Collections.Generic.Dictionary<nint, global::Renderer.LayoutModelEnum>();

    internal static void SetToPrintOptions_BookLayoutModel(global::Renderer.PrintOptions* options, global::Renderer.LayoutModelEnum layoutModel)
    {
        lock (s_layoutModels)
        {
            s_layoutModels[(nint)options] = layoutModel;
        }
    }

    internal static global::Renderer.LayoutModelEnum GetFromPrintOptions_BookLayoutModel(global::Renderer.PrintOptions* options)
    {
        lock (s_layoutModels)
        {
            s_layoutModels.TryGetValue((nint)options, out global::Renderer.LayoutModelEnum layoutModel);
            return layoutModel;
        }
    }
}
