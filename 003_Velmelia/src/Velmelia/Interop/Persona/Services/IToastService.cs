using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Shows short notices (toasts) over the main window.
    /// </summary>
    public interface IToastService : IService
    {
        void ShowToast(ToastType type, string title, string description);

        /// <summary>
        /// The action runs when the toast's button is clicked.
        /// </summary>
        void ShowToast(ToastType type, string title, string description, [MarshalAs(UnmanagedType.U1)] bool useDocPreview, Action action);
    }
}
