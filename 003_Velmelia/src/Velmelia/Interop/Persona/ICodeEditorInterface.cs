using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// What a code editor view talks to: it raises SyncRequested when the view should send its
    /// text back.
    /// </summary>
    public interface ICodeEditorInterface
    {
        event EventHandler<RequestEventArgs> SyncRequested;
    }
}
