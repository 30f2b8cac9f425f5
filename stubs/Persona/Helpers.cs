// Stands in for the native engine: the scripting helpers that the interop layer reaches through
// Helpers. The engine is not here: there is no script document, runner or log sink behind a
// pointer, so each query answers the default value (no display name) and each change does
// nothing (a save saves nothing), except the document's text and flags (dirty, untrusted,
// module), which keep what they are set to.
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

    // The flags each script document was given, by the document's address.
    private static readonly global::System.Collections.Generic.Dictionary<nint, bool> s_isDirty = new global::System.Collections.Generic.Dictionary<nint, bool>();
    private static readonly global::System.Collections.Generic.Dictionary<nint, bool> s_untrusted = new global::System.Collections.Generic.Dictionary<nint, bool>();
    private static readonly global::System.Collections.Generic.Dictionary<nint, bool> s_asModule = new global::System.Collections.Generic.Dictionary<nint, bool>();

    private static bool ReadFlag(global::System.Collections.Generic.Dictionary<nint, bool> flags, void* document)
    {
        lock (flags)
        {
            flags.TryGetValue((nint)document, out bool value);
            return value;
        }
    }

    private static void WriteFlag(global::System.Collections.Generic.Dictionary<nint, bool> flags, void* document, bool value)
    {
        lock (flags)
        {
            flags[(nint)document] = value;
        }
    }

    internal static bool GetIsDirty(void* document)
    {
        return ReadFlag(s_isDirty, document);
    }

    internal static void SetIsDirty(void* document, bool isDirty)
    {
        WriteFlag(s_isDirty, document, isDirty);
    }

    internal static bool GetCanSave(void* document)
    {
        return false;
    }

    internal static bool GetUntrusted(void* document)
    {
        return ReadFlag(s_untrusted, document);
    }

    internal static void SetUntrusted(void* document, bool untrusted)
    {
        WriteFlag(s_untrusted, document, untrusted);
    }

    internal static bool GetAsModule(void* document)
    {
        return ReadFlag(s_asModule, document);
    }

    internal static void SetAsModule(void* document, bool asModule)
    {
        WriteFlag(s_asModule, document, asModule);
    }

    internal static void ReloadFromLibrary(void* document)
    {
    }

    // The text each script document was given, by the document's address.
    private static readonly global::System.Collections.Generic.Dictionary<nint, string> s_texts = new global::System.Collections.Generic.Dictionary<nint, string>();

    internal static string GetText(void* document)
    {
        lock (s_texts)
        {
            s_texts.TryGetValue((nint)document, out string text);
            return text;
        }
    }

    internal static void SetText(void* document, string text)
    {
        lock (s_texts)
        {
            s_texts[(nint)document] = text;
        }
    }

    internal static string GetDisplayName(void* document)
    {
        return null;
    }

    // No document is behind the pointer, so nothing is saved.
    internal static bool SaveScriptDocument(void* document)
    {
        return false;
    }

    internal static void StopScriptRunner(void* runner)
    {
    }
}
