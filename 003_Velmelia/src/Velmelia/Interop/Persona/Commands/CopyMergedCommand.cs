/*
 * Tells the clipboard which formats will be offered for a given content type, and enables the
 * command only while a view is current. Node content gets the most formats, and a general setting
 * decides whether SVG and text are added to them.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Win32;
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
    public class CopyMergedCommand : Command
    {
        /// <summary>
        /// Sets the clipboard data in the provided clipboard based on the provided content type.
        /// </summary>
        /// <param name="clipboard">Clipboard object for getting access to the Win32 clipboard</param>
        /// <param name="contentType">Type of content we intend to copy to clipboard</param>
        public static void SetClipboardData(Clipboard clipboard, ClipboardContentType contentType)
        {
            // Runs before any promise, so each call starts from a cleared clipboard rather than
            // adding to an earlier set of formats.
            clipboard.Clear();
            // There is no default case, so a content type not listed here leaves the clipboard
            // cleared with nothing promised.
            switch (contentType)
            {
                case ClipboardContentType.Nodes:
                    {
                        // Read on every call, so changing the setting affects the next copy.
                        if (Application.Current.GetSettings<GeneralSettings>().CopyItemsAsSVG)
                        {
                            clipboard.SetPromise(CustomClipboardFormats.InkscapeSvg);
                            clipboard.SetPromise(CustomClipboardFormats.IllustratorSvg);
                            clipboard.SetPromise(ClipboardFormat.UnicodeText);
                        }
                        // These four are promised for nodes whether or not the SVG setting is on.
                        clipboard.SetPromise(CustomClipboardFormats.Pdf);
                        clipboard.SetPromise(CustomClipboardFormats.Png);
                        clipboard.SetPromise(ClipboardFormat.Dib);
                        clipboard.SetPromise(CustomClipboardFormats.Nodes);
                        break;
                    }
                case ClipboardContentType.String:
                    {
                        clipboard.SetPromise(ClipboardFormat.UnicodeText);
                        break;
                    }
                case ClipboardContentType.Image:
                    {
                        clipboard.SetPromise(ClipboardFormat.Dib);
                        break;
                    }
                case ClipboardContentType.Story:
                    {
                        clipboard.SetPromise(CustomClipboardFormats.Story);
                        clipboard.SetPromise(CustomClipboardFormats.Rtf);
                        clipboard.SetPromise(ClipboardFormat.UnicodeText);
                        break;
                    }
            }
        }

        /// <summary>
        /// Marshals the result as a one-byte boolean wherever this method is called across interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(object parameter)
        {
            if (GetCurrentView() == null)
            {
                return false;
            }
            return true;
        }
    }
}
