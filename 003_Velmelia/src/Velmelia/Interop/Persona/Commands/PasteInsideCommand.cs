/*
 * Supports a paste-inside command that can record a preferred clipboard format and always reports
 * itself repeatable. It checks the shared Clipboard instance for any of thirteen formats, seven
 * custom and six standard Win32, stopping at the first one present. Its format list and error
 * message match PasteCommand, but it has no static per-format test of its own.
 */
using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to paste the contents of the clipboard inside the current selection.
    /// </summary>
    public class PasteInsideCommand : Command
    {
        /// <summary>
        /// Holds the preferred format number: 0 until SetDesiredFormat runs, then the last value
        /// passed.
        /// </summary>
        private int desiredFormat;

        public PasteInsideCommand()
        {

        }

        /// <summary>
        /// Always true, so the command reports itself as repeatable.
        /// </summary>
        public override bool CanRepeat
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Stores the value without checking it against the formats tested in
        /// ClipboardHasSupportedFormats.
        /// </summary>
        public void SetDesiredFormat(int format)
        {
            desiredFormat = format;
        }

        /// <summary>
        /// Checks the custom formats first (Nodes through Rtf), then MetafilePict, DibV5, Dib,
        /// UnicodeText, EnhMetafile and HDrop. Because every hit returns true, the order only
        /// decides how many queries run; for example, if Nodes is present, only one query runs.
        /// </summary>
        private bool ClipboardHasSupportedFormats()
        {
            Velmelia.Win32.Clipboard clipboard = Velmelia.Win32.Clipboard.Instance;
            if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Nodes))
            {
                // Keeps this command alive until the clipboard query completes; this is repeated
                // before every true return.
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Png))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Story))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.InkscapeSvg))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.IllustratorSvg))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Pdf))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Rtf))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.MetafilePict))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.DibV5))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.Dib))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.UnicodeText))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.EnhMetafile))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.HDrop))
            {
                GC.KeepAlive(this);
                return true;
            }
            // Reached when no listed format is available, including when the clipboard is empty.
            return false;
        }

        /// <summary>
        /// Shows an error box with an OK choice, passing the localized Clipboard_CannotPasteTitle
        /// string first and the given caption second.
        /// </summary>
        private void Message(string caption)
        {
            this.GetService<IUserInterfaceService>().ShowMessage(this.GetService<IStringService>().GetString("Clipboard_CannotPasteTitle"), caption, MessageChoice.OK, MessageIcon.Error);
            GC.KeepAlive(this);
        }
    }
}
