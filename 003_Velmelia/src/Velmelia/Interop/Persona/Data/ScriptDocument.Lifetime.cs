// CreateUntitled stands in for the native engine: the engine makes a new untitled script document
// and hands it to the handle; without the engine the document handle stays empty. It stands
// beside ScriptDocument so that it waits with it.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ScriptDocument
    {
        private ScriptDocument()
        {
            m_document = new Persona.DocumentHandle2();
            m_scriptRunner = new Persona.ScriptRunnerHandle();
            m_logSink = new Persona.LogSinkHandle();
        }

        /// <summary>
        /// A new script document with no file behind it.
        /// </summary>
        public static ScriptDocument CreateUntitled()
        {
            return new ScriptDocument();
        }

        /// <summary>
        /// Stops a running script and lets go of the console; the finalizer calls this too.
        /// </summary>
        public void Close()
        {
            Stop();
            m_console = null;
        }

        /// <summary>
        /// The engine calls this when the script run is over: the runner is let go, so the
        /// document can run again.
        /// </summary>
        internal unsafe void OnScriptEnded()
        {
            m_scriptRunner.op_Assign((void*)null);
            OnPropertyChanged("CanRun");
            System.GC.KeepAlive(this);
        }
    }
}
