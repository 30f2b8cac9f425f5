// Stands in for the native engine: the scripting helpers that the interop layer reaches through
// Helpers. The engine is not here: there is no script document, runner or log sink behind a
// pointer, so each query answers the default value and each change does nothing.
internal static unsafe class Helpers
{
    internal static void AddRef(void* countable)
    {
    }

    internal static void ReleaseRef(void* countable)
    {
    }

    internal static global::AsyncLogSink* GetLogSink(void* source)
    {
        return null;
    }

    internal static global::Affinity.ScriptDocument* GetScriptDocument(void* source)
    {
        return null;
    }

    internal static global::ScriptRunner* GetScriptRunner(void* source)
    {
        return null;
    }

    internal static void* GetScriptingEnvironment()
    {
        return null;
    }

    internal static bool CanExecuteFromEditor(void* environment)
    {
        return false;
    }

    internal static uint GetLeafUid(void* document)
    {
        return 0;
    }

    internal static int GetCurrentCategoryIndex(void* document)
    {
        return 0;
    }

    internal static bool GetIsDirty(void* document)
    {
        return false;
    }

    internal static void SetIsDirty(void* document, bool isDirty)
    {
    }

    internal static bool GetCanSave(void* document)
    {
        return false;
    }

    internal static bool GetUntrusted(void* document)
    {
        return false;
    }

    internal static void SetUntrusted(void* document, bool untrusted)
    {
    }

    internal static bool GetAsModule(void* document)
    {
        return false;
    }

    internal static void SetAsModule(void* document, bool asModule)
    {
    }

    internal static void ReloadFromLibrary(void* document)
    {
    }

    internal static void StopScriptRunner(void* runner)
    {
    }
}
