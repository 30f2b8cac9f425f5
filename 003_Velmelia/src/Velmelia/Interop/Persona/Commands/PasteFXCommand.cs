/*
 * Enables this paste only when GetCurrentTool returns a tool and the shared Clipboard instance
 * reports the custom Nodes format. Images, text or any other format leave it disabled.
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Win32;
    using System;

    public class PasteFXCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
           return GetCurrentTool() != null && this.ClipboardHasSupportedFormats();
        }

        private bool ClipboardHasSupportedFormats()
        {
            Clipboard clipboard = Clipboard.Instance;
            bool containsNodeData = clipboard.IsFormatAvailable(CustomClipboardFormats.Nodes);
            GC.KeepAlive(this);
            return containsNodeData;
        }
    }
}
