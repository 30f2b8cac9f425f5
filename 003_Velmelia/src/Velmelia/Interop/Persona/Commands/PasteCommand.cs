/*
 * Checks clipboard formats for a paste command against a fixed set of thirteen: seven custom
 * formats (Nodes, Png, Story, InkscapeSvg, IllustratorSvg, Pdf, Rtf) and six standard Win32
 * formats. IsSupportedFormat tests a single format number without touching the clipboard. The
 * private ClipboardHasSupportedFormats asks the shared Clipboard instance about each format in
 * turn. A caller can record a preferred format with SetDesiredFormat, and Message shows an error
 * box when a paste cannot go ahead.
 */
using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to paste the contents of the clipboard into the active document
    /// </summary>
    public class PasteCommand : Command
    {
        /// <summary>
        /// Holds the preferred clipboard format number. It stays 0 until SetDesiredFormat stores a
        /// caller's choice, and each later call overwrites it.
        /// </summary>
        private int desiredFormat;

        /// <summary>
        /// Constructor
        /// </summary>
        public PasteCommand()
        {
        }

        /// <summary>
        /// Always returns true, so the command reports itself as repeatable.
        /// </summary>
        public override bool CanRepeat
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Does no validation: any int is stored as it is, including one that IsSupportedFormat
        /// would reject.
        /// </summary>
        public void SetDesiredFormat(int format)
        {
            desiredFormat = format;
        }

        /// <summary>
        /// Being static, this lets callers test a format number without an instance or any
        /// clipboard access. Custom formats are compared by their Id cast to int, and standard ones
        /// by their enum value cast to int. For example, the int of ClipboardFormat.Dib returns
        /// true, while an unlisted number falls through every branch and returns false.
        /// </summary>
        public static bool IsSupportedFormat(int clipformat)
        {
            if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.Nodes.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.Png.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.Story.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.InkscapeSvg.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.IllustratorSvg.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.Pdf.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.CustomClipboardFormats.Rtf.Id)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.MetafilePict)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.DibV5)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.Dib)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.UnicodeText)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.EnhMetafile)
            {
                return true;
            }
            else if (clipformat == (int)Velmelia.Win32.ClipboardFormat.HDrop)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Checks the same thirteen formats as IsSupportedFormat, in the same order, and returns
        /// true at the first one that is available. Keep both lists in step, or a format could pass
        /// one check and fail the other.
        /// </summary>
        private bool ClipboardHasSupportedFormats()
        {
            Velmelia.Win32.Clipboard clipboard = Velmelia.Win32.Clipboard.Instance;
            if ( clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Nodes))
            {
                // Keeps the command reachable until the clipboard query has finished. Each true
                // branch repeats this before returning.
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Png) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Story))
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.InkscapeSvg) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.IllustratorSvg) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Pdf) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.CustomClipboardFormats.Rtf)  )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.MetafilePict) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.DibV5) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.Dib) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.UnicodeText) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if (clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.EnhMetafile) )
            {
                GC.KeepAlive(this);
                return true;
            }
            else if( clipboard.IsFormatAvailable(Velmelia.Win32.ClipboardFormat.HDrop))
            {
                GC.KeepAlive(this);
                return true;
            }
            // Reached only when none of the thirteen formats is on the clipboard, for example when
            // the clipboard is empty.
            return false;
        }

        private void Message(string caption)
        {
            // Passes the localized string for the key Clipboard_CannotPasteTitle first and the
            // caller's caption second, and offers only an OK choice with an error icon.
            this.GetService<IUserInterfaceService>().ShowMessage(this.GetService<IStringService>().GetString("Clipboard_CannotPasteTitle"), caption, MessageChoice.OK, MessageIcon.Error);
            GC.KeepAlive(this);
        }
    }
}
