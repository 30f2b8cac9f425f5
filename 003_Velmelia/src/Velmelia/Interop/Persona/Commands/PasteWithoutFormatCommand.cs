using System;
using Velmelia.Interop.Persona.Services;
using static Velmelia.Interop.Persona.Services.NotificationService;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Class encapsulating paste command functionality
    /// </summary>
    public class PasteWithoutFormatCommand : Command
    {
        /// <summary>
        /// Clipboard format id set through SetDesiredFormat; zero until it is set.
        /// </summary>
        private int desiredFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasteWithoutFormatCommand"/> class.
        /// </summary>
        public PasteWithoutFormatCommand()
        {
        }

        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // Needs a current tool and at least one recognised clipboard format.
            bool result = GetCurrentTool() != null && ClipboardHasSupportedFormats();
            return result;
        }

        /// <summary>
        /// Enables or disables the repeat function for this command.
        /// </summary>
        public override bool CanRepeat
        {
            // Repeating is allowed, so the same paste can be applied again.
            get { return true; }
        }

        /// <summary>
        /// Sets the desired format to <paramref name="format"/>.
        /// </summary>
        /// <param name="format">The format of the clipboard data to paste</param>
        public void SetDesiredFormat(int format)
        {
            desiredFormat = format;
        }

        /// <summary>
        /// Determines whether the clipboard has any supported formats
        /// </summary>
        /// <returns>True if the clipboard has any supported formats, false otherwise.</returns>
        private bool ClipboardHasSupportedFormats()
        {
            // Checks formats one at a time and returns on the first match, so the order only
            // affects how many queries are made, not the result.
            Clipboard clipboard = Clipboard.Instance;

            // Every positive branch keeps the command alive before it returns; a new format check
            // should follow the same pattern.
            if (clipboard.IsFormatAvailable(CustomClipboardFormats.Nodes))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.Png))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.Story))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.InkscapeSvg))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.IllustratorSvg))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.Pdf))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(CustomClipboardFormats.Rtf))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.BitmapV5))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.EnhancedMetafile))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.Dib))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.Html))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.UnicodeText))
            {
                GC.KeepAlive(this);
                return true;
            }

            if (clipboard.IsFormatAvailable(ClipboardFormat.Wave))
            {
                GC.KeepAlive(this);
                return true;
            }

            // Nothing recognised was found, so the command stays disabled.
            return false;
        }

        /// <summary>
        /// Displays a message to the user about Clipboard issues.
        /// </summary>
        /// <param name="caption">The message to display</param>
        private void Message(string caption)
        {
            IStringService stringService = GetService<IStringService>();
            IUserInterfaceService uiService = GetService<IUserInterfaceService>();

            // The title is always the cannot-paste string; the caption carries the detail.
            uiService.ShowMessage(stringService.GetString("Clipboard_CannotPasteTitle"),
                                  caption,
                                  MessageChoice.OK,
                                  MessageIcon.Error,
                                  new string[] { });
            GC.KeepAlive(this);
        }
    }
}
