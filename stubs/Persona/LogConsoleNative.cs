// Stands in for the native engine: the log console records that the interop layer reads through
// LogConsoleNative. The engine is not here: a record holds no entry and each field reads empty.
using System.Runtime.InteropServices;

internal static unsafe class LogConsoleNative
{
    internal static void* GetRecordData(void* record)
    {
        return null;
    }

    internal static global::LogEntry* ToLogEntry(void* data)
    {
        return (global::LogEntry*)data;
    }

    internal static string GetLogField(void* entry, object field)
    {
        return string.Empty;
    }

    internal static void DestroyRecord(void* record)
    {
    }

    internal static void DestroyExportRecords(void* records)
    {
    }

    internal static void Delete(void* pointer, ulong size)
    {
        NativeMemory.Free(pointer);
    }
}
