using System;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Pastes style from the clipboard, so it needs copied nodes or text story data rather than
    /// plain pixel or text formats.
    /// </summary>
    public class PasteStyleCommand : Command
    {
        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // Both a current tool and a node or story clipboard format are required.
            bool result = GetCurrentTool() != null && ClipboardHasSupportedFormats();
            return result;
        }

        /// <summary>
        /// Determines whether the clipboard has any supported formats
        /// </summary>
        /// <returns>True if the clipboard has any supported formats, false otherwise.</returns>
        private bool ClipboardHasSupportedFormats()
        {
            Clipboard clipboard = Clipboard.Instance;

            bool result = (clipboard.IsFormatAvailable(CustomClipboardFormats.Nodes) ||
                           clipboard.IsFormatAvailable(CustomClipboardFormats.Story));
            // Keeps this command reachable until the clipboard query has returned.
            GC.KeepAlive(this);
            return result;
        }
    }
}
