using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Implemented by popup targets that want to manage their own open/close state.
    /// </summary>
    /// <remarks>Added v20.0</remarks>
    public interface ICommandPopupTarget
    {
        /// <summary>
        /// Event raised by the popup target to allow the commands framework to close the popup following execution of a command.
        /// </summary>
        /// <remarks>Added v20.0</remarks>
        event EventHandler RequestClose;

        /// <summary>
        /// Called by the commands framework to notify the popup target that the popup has been opened or closed.
        /// </summary>
        /// <param name="opened">True if the popup was opened, or false if it was closed.</param>
        /// <remarks>Added v20.0</remarks>
        void OnIsOpenChanged(bool opened);
    }
}
