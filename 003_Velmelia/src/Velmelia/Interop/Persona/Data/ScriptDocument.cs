/*
 * Wraps a native script document for the editor: its text, name, flags and save state are read and
 * written through Helpers calls on the pointer held by a DocumentHandle2. Each change made through
 * the wrapper raises PropertyChanged for that property and for the properties derived from it. A
 * ScriptRunnerHandle marks a run in progress: while it holds a pointer, CanRun is false and Stop
 * forwards to the runner, and OnScriptEnded clears it. Close stops the run and drops the console.
 * Dispose or the finalizer calls Close, and a full Dispose then releases the log sink, runner and
 * document handles in that order.
 */
using System;
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ScriptDocument : INotifyPropertyChanged, System.IDisposable
    {
        /// <summary>
        /// The three handles are made once in the constructor and never replaced; each holds at
        /// most one native pointer, which it lets go when disposed.
        /// </summary>
        private readonly Persona.DocumentHandle2 m_document;
        private readonly Persona.ScriptRunnerHandle m_scriptRunner;
        private readonly Persona.LogSinkHandle m_logSink;

        private IScriptLog m_console;

        /// <summary>
        /// Being private, this constructor is reached here only through CreateUntitled; each handle
        /// starts with a null pointer.
        /// </summary>
        private ScriptDocument()
        {
            m_document = new Persona.DocumentHandle2();
            m_scriptRunner = new Persona.ScriptRunnerHandle();
            m_logSink = new Persona.LogSinkHandle();
        }

        /// <summary>
        /// A new script document with no file behind it. The native engine makes the document
        /// and hands it to the handle; without the engine (its stand-in) the handle stays empty.
        /// </summary>
        public static ScriptDocument CreateUntitled()
        {
            return new ScriptDocument();
        }

        /// <summary>
        /// The engine calls this when the script run is over: the runner is let go, so the
        /// document can run again.
        /// </summary>
        internal unsafe void OnScriptEnded()
        {
            // The explicit void* cast picks the overload that empties the handle, so CanRun reads
            // true again; that is why CanRun is notified.
            m_scriptRunner.op_Assign((void*)null);
            OnPropertyChanged("CanRun");
            System.GC.KeepAlive(this);
        }

        public unsafe uint LeafUid
        {
            get
            {
                // Like every engine-backed getter here, the value is fetched from the native
                // document on each call rather than cached, and KeepAlive keeps this wrapper and
                // its handles from being finalized until the native call has returned.
                uint __ret = Helpers.GetLeafUid(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// The script's name, as the engine knows it from the library entry.
        /// </summary>
        public unsafe string DisplayName
        {
            get
            {
                string __ret = Helpers.GetDisplayName(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// The script itself, as the engine's document holds it.
        /// </summary>
        public unsafe string Text
        {
            get
            {
                string __ret = Helpers.GetText(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }

            set
            {
                // Unlike the flag setters below, this setter raises no PropertyChanged and does
                // not touch IsDirty.
                Helpers.SetText(m_document.op_MemberSelection(), value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe int CurrentCategoryIndex
        {
            get
            {
                int __ret = Helpers.GetCurrentCategoryIndex(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe bool IsDirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret = Helpers.GetIsDirty(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Reading the engine value first means that writing the same value raises nothing;
                // for example, MarkDirty on a document that is already dirty returns here. A real
                // change also notifies CanSaveInPlace, which is derived from IsDirty.
                if (Helpers.GetIsDirty(m_document.op_MemberSelection()) == value)
                {
                    System.GC.KeepAlive(this);
                    return;
                }
                Helpers.SetIsDirty(m_document.op_MemberSelection(), value);
                OnPropertyChanged("IsDirty");
                OnPropertyChanged("CanSaveInPlace");
            }
        }

        public unsafe bool CanSave
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret = Helpers.GetCanSave(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }
        }

        public bool CanSaveInPlace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int __ret;
                // Derived on each read rather than stored: a dirty document the engine can save
                // gives true, while a clean one gives false whatever CanSave says.
                if (IsDirty && CanSave)
                {
                    __ret = 1;
                }
                else
                {
                    __ret = 0;
                }

                return (__ret != 0);
            }
        }

        public unsafe bool Untrusted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret = Helpers.GetUntrusted(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Same guard as IsDirty; after a real change, IsDirty and CanSaveInPlace are also
                // notified so bound views re-read them.
                if (Helpers.GetUntrusted(m_document.op_MemberSelection()) == value)
                {
                    System.GC.KeepAlive(this);
                    return;
                }
                Helpers.SetUntrusted(m_document.op_MemberSelection(), value);
                OnPropertyChanged("Untrusted");
                OnPropertyChanged("IsDirty");
                OnPropertyChanged("CanSaveInPlace");
            }
        }

        public unsafe bool AsModule
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret = Helpers.GetAsModule(m_document.op_MemberSelection());
                System.GC.KeepAlive(this);
                return __ret;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Follows the same pattern as Untrusted: no events when the value is unchanged,
                // three notifications when it changes.
                if (Helpers.GetAsModule(m_document.op_MemberSelection()) == value)
                {
                    System.GC.KeepAlive(this);
                    return;
                }
                Helpers.SetAsModule(m_document.op_MemberSelection(), value);
                OnPropertyChanged("AsModule");
                OnPropertyChanged("IsDirty");
                OnPropertyChanged("CanSaveInPlace");
            }
        }

        public bool CanRun
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True exactly when no runner pointer is held, so CanRun goes false while a run is
                // in progress and true again after OnScriptEnded.
                bool __ret = m_scriptRunner.IsNull();
                System.GC.KeepAlive(this);
                return __ret;
            }
        }

        public static unsafe bool CanExecuteFromEditor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Static: the answer comes from the scripting environment as a whole, not from any
                // one document.
                return Helpers.CanExecuteFromEditor(Helpers.GetScriptingEnvironment());
            }
        }

        public void MarkDirty()
        {
            IsDirty = true;
        }

        public unsafe void Stop()
        {
            // When no runner is held, nothing is called. The handle is not cleared here; that is
            // left to OnScriptEnded.
            if (m_scriptRunner.op_Implicit())
            {
                Helpers.StopScriptRunner(m_scriptRunner.op_MemberSelection());
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// A running script is stopped and the console it wrote to let go.
        /// </summary>
        public void Close()
        {
            Stop();
            m_console = null;
        }

        /// <summary>
        /// The engine writes the script to its library entry, or adds a new entry (and a new
        /// LeafUid) for a script that has none. False when nothing was saved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Save()
        {
            // When the engine reports false, no event is raised and the shown state stays as it
            // was.
            bool __ret = Helpers.SaveScriptDocument(m_document.op_MemberSelection());
            if (__ret)
            {
                // A save clears the dirty state and may name the script anew.
                OnPropertyChanged("DisplayName");
                OnPropertyChanged("IsDirty");
                OnPropertyChanged("CanSaveInPlace");
            }
            System.GC.KeepAlive(this);
            return __ret;
        }

        public unsafe void ReloadFromLibrary()
        {
            // A fixed list of names is notified whether or not each value changed; IsDirty and
            // CanSaveInPlace are not in the list.
            Helpers.ReloadFromLibrary(m_document.op_MemberSelection());
            OnPropertyChanged("DisplayName");
            OnPropertyChanged("Text");
            OnPropertyChanged("ScriptDescription");
            OnPropertyChanged("Untrusted");
            OnPropertyChanged("AllowFileSystem");
            OnPropertyChanged("AllowNetwork");
            OnPropertyChanged("AllowGenAI");
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        ~ScriptDocument()
        {
            // Only Close runs on this path; the three handles have finalizers of their own.
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                Close();
                return;
            }
            // The nested try/finally blocks make each later step run even if an earlier one
            // throws, in the order Close, log sink, runner, document.
            try
            {
                Close();
            }
            finally
            {
                try
                {
                    ((System.IDisposable)m_logSink).Dispose();
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)m_scriptRunner).Dispose();
                    }
                    finally
                    {
                        ((System.IDisposable)m_document).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize follows the full dispose so that the finalizer does not run Close a
            // second time.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
