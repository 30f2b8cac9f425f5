using System;
using Velmelia.Win32;
using Velmelia.Interop.Persona.Services;
using static Velmelia.Interop.Persona.Services.NotificationService;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to paste the clipboard contents into a new document
    /// </summary>
    public class PasteToNewDocumentCommand : Command
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasteToNewDocumentCommand"/> class.
        /// </summary>
        public PasteToNewDocumentCommand()
        {
        }

        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // Enabled whenever the clipboard holds a supported format; no open document or tool is
            // needed, because the paste creates its own document.
            return (ClipboardHasSupportedFormats());
        }

        /// <summary>
        /// Repeating is allowed, so each repeat pastes the clipboard into another new document.
        /// </summary>
        public override bool CanRepeat
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether the clipboard has any supported formats
        /// </summary>
        /// <returns>True if the clipboard has any supported formats, false otherwise.</returns>
        private bool ClipboardHasSupportedFormats()
        {
            // Only six formats are accepted here, a narrower set than the plain paste commands
            // accept; a format missing from this list disables the command even if the data could
            // be read.
            Clipboard clipboard = Clipboard.Instance;

            // If the clipboard does not contain png data, plain text data or custom
            // node data, then nothing can be pasted. Early exit
            bool noSupportedFormats = !clipboard.IsFormatAvailable(ClipboardFormat.Dib) &&
                                      !clipboard.IsFormatAvailable(ClipboardFormat.Html) &&
                                      !clipboard.IsFormatAvailable(ClipboardFormat.UnicodeText) &&
                                      !clipboard.IsFormatAvailable(CustomClipboardFormats.Nodes) &&
                                      !clipboard.IsFormatAvailable(CustomClipboardFormats.Png) &&
                                      !clipboard.IsFormatAvailable(CustomClipboardFormats.Story);

            // Keeps this command alive across the clipboard calls above.
            GC.KeepAlive(this);
            return !noSupportedFormats;
        }

        /// <summary>
        /// Displays a message to the user about Clipboard issues.
        /// </summary>
        /// <param name="caption">The message to display</param>
        private void Message(string caption)
        {
            IStringService stringService = GetService<IStringService>();
            IUserInterfaceService uiService = GetService<IUserInterfaceService>();

            // The title is always the cannot-create-document string, and the caption varies. The
            // empty array passes no extra button labels.
            uiService.ShowMessage(stringService.GetString("Clipboard_CannotCreateDocumentTitle"),
                                  caption,
                                  MessageChoice.OK,
                                  MessageIcon.Error,
                                  new string[] { });
            GC.KeepAlive(this);
        }
    }
}
