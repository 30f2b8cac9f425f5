/*
 * Declares the service that holds the current workspace. It offers a CancelEventHandler event,
 * whose handlers can set Cancel, and a WorkspaceChangedEventArgs event, and it exposes both a
 * settable CurrentWorkspace property and a SetCurrentWorkspace method, together with toolbar flags
 * and methods to revert, reset or update a workspace.
 */
using System;
using System.ComponentModel;
using Velmelia.Interop.Persona.UserInterface;
using System.Windows;
using Velmelia.Interop.Persona.Workspaces;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    public interface IWorkspaceOwnerService : IService
    {
        event CancelEventHandler CurrentWorkspaceChanging;
        event EventHandler<WorkspaceChangedEventArgs> CurrentWorkspaceChanged;
        event EventHandler EndStudioChange;

        IWorkspace CurrentWorkspace { get; set; }

        /// <summary>
        /// Each flag's getter result and setter value marshal the bool as one byte.
        /// </summary>
        bool IsToolbarVisible { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool IsCustomisingToolbar { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool ShowText { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        void ReapplyCurrentWorkspace();
        void SwitchToDefaultWorkspace();
        void SetWindowProfile(int index);
        void SetCurrentWorkspace(IWorkspace value);
        void RevertWorkspace(IWorkspace ws);
        void ResetWorkspace(IWorkspace ws);
        void UpdateWorkspace(IWorkspace ws);
    }
}
