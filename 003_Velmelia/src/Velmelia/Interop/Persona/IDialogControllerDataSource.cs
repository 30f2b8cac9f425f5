using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A data source behind a dialog that its controller can ask to close.
    /// </summary>
    public interface IDialogControllerDataSource
    {
        /// <summary>
        /// Closes the dialog; <paramref name="isOK"/> tells whether it closes as accepted.
        /// </summary>
        void OnRequestClose([MarshalAs(UnmanagedType.U1)] bool isOK);
    }
}
