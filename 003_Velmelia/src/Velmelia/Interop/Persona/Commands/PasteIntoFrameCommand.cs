/*
 * Supports a repeatable paste-into-frame command that stores a caller's preferred clipboard format
 * number, which is 0 until SetDesiredFormat runs. Its Message method shows an OK-only error box,
 * passing the localized Clipboard_CannotPasteTitle string and a caption.
 */
using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to paste the contents of the clipboard into the current selection.
    /// </summary>
    public class PasteIntoFrameCommand : Command
    {
        private int desiredFormat;

        public override bool CanRepeat
        {
            get
            {
                return true;
            }
        }

        public void SetDesiredFormat(int format)
        {
            desiredFormat = format;
        }

        private void Message(string caption)
        {
            this.GetService<IUserInterfaceService>().ShowMessage(this.GetService<IStringService>().GetString("Clipboard_CannotPasteTitle"), caption, MessageChoice.OK, MessageIcon.Error);
            GC.KeepAlive(this);
        }
    }
}
