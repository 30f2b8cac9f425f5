using System;

namespace Velmelia.Interop.Persona.Workspaces
{
    /// <summary>
    /// The data of a change of current workspace.
    /// </summary>
    public class WorkspaceChangedEventArgs : EventArgs
    {
    }
}
