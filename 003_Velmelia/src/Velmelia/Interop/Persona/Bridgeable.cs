/*
 * Wraps natively allocated NativeDocument memory in a disposable owner, alongside three classes
 * exposing a read-only Document field. The constructor builds m_native from a source pointer, Get
 * hands it out, and Dispose releases it and clears the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Velmelia.Interop;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona {
public class DocumentContext3 : DocumentContextBase {
    
private Document m_document;
public Document Document {
    get {
        return m_document;
    }
}

}

public class DocumentSession : DocumentSessionBase {
    
private Document m_document;
public Document Document {
    get {
        return m_document;
    }
}

}

public class DocumentBinding : DocumentBindingBase {
    
private Document m_document;
public Document Document {
    get {
        return m_document;
    }
}

}

internal class NativeObjectWrapper : System.IDisposable {
    public unsafe NativeObjectWrapper(NativeLayouts.NativeDocument* source) {
        NativeLayouts.NativeDocument* copy;
        // Requests 64 bytes, the same size later passed to Module1.delete, so the two must stay in
        // step.
        NativeLayouts.NativeDocument* memory = (NativeLayouts.NativeDocument*)Module1.@new(64ul);
        if (memory != null) {
            copy = Module1.dfnt(memory, Module1.dfcm(source));
        }
        else {
            // A failed allocation leaves m_native null, which _Dispose tolerates.
            copy = null;
        }
        m_native = copy;
    }

    protected unsafe NativeLayouts.NativeDocument* m_native;

    private unsafe void _Dispose() {
        NativeLayouts.NativeDocument* native = m_native;
        if (native != null) {
            Module1.dfkp((NativeLayouts.NativeState*)native);
            Module1.delete((void*)native, 64ul);
        }
        // Clearing the field makes repeated Dispose calls do nothing and keeps Get from returning
        // freed memory.
        m_native = null;
    }

    /// <summary>
    /// Ownership stays here; the pointer is invalid after Dispose.
    /// </summary>
    public unsafe NativeLayouts.NativeDocument* Get() {
        return m_native;
    }


    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        _Dispose();
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
}
